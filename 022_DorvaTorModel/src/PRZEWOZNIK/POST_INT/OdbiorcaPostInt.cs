/*
 * Holds a shipment recipient's name, phone, email, recipient type and postal address, with the
 * same change-only notification as the sender class: ordinal string checks, enum equality for Typ
 * and reference equality for Adres. The constructor creates an empty address because ListPostInt
 * reads Odbiorca.Adres fields directly for both SQL and history. ListPostInt writes Typ to SQL as
 * a short number.
 */
using System.ComponentModel;
using System;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
[Serializable]
public class OdbiorcaPostInt:INotifyPropertyChanged
{
    private AdresPostInt adres;
	private string nazwa;
    private string telefon;
    private string email;
	private TypOdbiorcyPostInt typ;
	public OdbiorcaPostInt()
	{
		Adres = new AdresPostInt();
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
	public TypOdbiorcyPostInt Typ
	{
		get { return typ; }
		set
		{
			if (typ == value) return;
			typ = value;
			OnPropertyChanged(EventArgsCache.Typ);
		}
	}
	
	#region Notify Property
    /// <summary>
    /// Kept out of serialization, so subscribers are not saved with the object; after
    /// deserialization the event is null until handlers subscribe again, which OnPropertyChanged
    /// allows.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    #endregion
}
}
