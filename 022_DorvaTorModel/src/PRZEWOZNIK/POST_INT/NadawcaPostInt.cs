/*
 * Holds a shipment sender's name, reference number, phone, email and postal address, raising
 * PropertyChanged only when a setter gets a value that differs from the stored one. Strings are
 * compared ordinally and the address by reference through object.Equals. ListPostInt reads these
 * properties when it builds its insert SQL, so the constructor creates an empty address to keep
 * Adres non-null.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{[Serializable]
public class NadawcaPostInt:INotifyPropertyChanged
{
	private string nazwa;
	private string numerReferencyjny;
    private AdresPostInt adres;
    private string telefon;
    private string email;
	public NadawcaPostInt()
	{
		Adres = new AdresPostInt();
	}

	public string Nazwa
	{
		get { return nazwa; }
		set
		{
			if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
			nazwa = value;
			OnPropertyChanged(EventArgsCache.Nazwa);
		}
	}
	public string NumerReferencyjny
	{
		get { return numerReferencyjny; }
		set
		{
			if (string.Equals(numerReferencyjny, value, StringComparison.Ordinal)) return;
			numerReferencyjny = value;
			OnPropertyChanged(EventArgsCache.NumerReferencyjny);
		}
	}
    public AdresPostInt Adres
    {
        get { return adres; }
        set
        {
            if (Equals(adres, value)) return;
            adres = value;
            OnPropertyChanged(EventArgsCache.Adres);
        }
    }

    public string Telefon
    {
        get { return telefon; }
        set
        {
            if (string.Equals(telefon, value, StringComparison.Ordinal)) return;
            telefon = value;
            OnPropertyChanged(EventArgsCache.Telefon);
        }
    }

    public string Email
    {
        get { return email; }
        set
        {
            if (string.Equals(email, value, StringComparison.Ordinal)) return;
            email = value;
            OnPropertyChanged(EventArgsCache.Email);
        }
    }

    #region Notify Property
    /// <summary>
    /// The event's backing field is left out of serialization, so subscribers are not serialized
    /// with the sender; after deserialization the event is null until handlers subscribe again,
    /// which the null-conditional call in OnPropertyChanged allows.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    #endregion
}
}
