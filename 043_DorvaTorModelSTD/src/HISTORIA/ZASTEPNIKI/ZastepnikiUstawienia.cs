/*
 * Bindable, serializable settings read by ZastepnikiListuService: the list template, the parcel
 * template, and whether to skip the first parcel. Setters raise PropertyChanged only on a real
 * change, and strings compare ordinally. The event's backing field is excluded from serialization,
 * so subscribers are not saved.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
	[Serializable]
	public class ZastepnikiUstawienia : INotifyPropertyChanged
	{
		private string _szablonListu;

		public string SzablonListu
		{
			get => this._szablonListu;
			set
			{
				if (string.Equals(this._szablonListu, value, System.StringComparison.Ordinal))
				{
					return;
				}
				this._szablonListu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SzablonListu)));
			}
		}
		private string _szablonPaczki;
		public string SzablonPaczki
		{
			get => this._szablonPaczki;
			set
			{
				if (string.Equals(this._szablonPaczki, value, StringComparison.Ordinal))
				{
					return;
				}
				this._szablonPaczki = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SzablonPaczki)));
			}
		}
		private bool _pominPierwszaPaczke;
		public bool PominPierwszaPaczke
		{
			get => this._pominPierwszaPaczke;
			set
			{
				if (this._pominPierwszaPaczke == value)
				{
					return;
				}
				this._pominPierwszaPaczke = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PominPierwszaPaczke)));
			}
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copies the delegate first, so an unsubscribe on another thread between the check and the
		/// call cannot cause a null invocation.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
