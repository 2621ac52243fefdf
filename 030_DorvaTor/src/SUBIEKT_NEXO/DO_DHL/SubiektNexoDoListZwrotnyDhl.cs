namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    using System;
    using DorvaTor.Model.SubiektNexo.DOKUMENTY;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
    using DorvaTor.ModelSTD.UTILS;

    /// <summary>
    /// DHL return shipment for a Subiekt nexo document: the document's shipping address sends the
    /// parcel back to the account's sender, with the service and parcel type of the settings.
    /// </summary>
    public static class SubiektNexoDoListZwrotnyDhl
    {
        public static ListZwrotnyDhl Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoListZwrotnyDhlUstawienia ustawienia,
            KontoDhl24 konto)
        {
            ListZwrotnyDhl zwrot = new ListZwrotnyDhl();
            zwrot.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            zwrot.MetodaEksportu = MetodaEksportuEnum.Dhl24Zwrot;
            zwrot.Nadawca = GetNadawca(dokument);
            // The account's sender is cloned, so edits to this return do not change the account.
            zwrot.Odbiorca = SerializacjaXml.KlonujSerializujac(konto.Nadawca);
            zwrot.TypUslugi = ustawienia.DomyslnyTypUslugi;
            zwrot.Zawartosc = dokument.NumerWewnetrznyPelny;
            zwrot.NumerReferencyjny = dokument.NumerWewnetrznyPelny;
            // The return label is valid for a week, as for a return made on the DHL list screen.
            zwrot.DataWygasniecia = DateTime.Today.AddDays(7);
            zwrot.Podpaczki.Add(new PodpaczkaDhl24
            {
                Typ = ustawienia.DomyslnyTypPaczki,
                Liczba = 1,
                Waga = Zaokraglanie.WGoreDoCalkowitej(dokument.MasaCalkowita)
            });
            return zwrot;
        }

        private static KontrahentDhl24 GetNadawca(DokumentSubiektNexo dokument)
        {
            return new KontrahentDhl24
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                KodKraju = dokument.AdresDoWysylki.KodKraju,
                KodPocztowy = dokument.AdresDoWysylki.KodPocztowy,
                Miasto = dokument.AdresDoWysylki.Miejscowosc,
                Ulica = dokument.AdresDoWysylki.Ulica,
                NumerDomu = dokument.AdresDoWysylki.NumerDomu,
                NumerLokalu = dokument.AdresDoWysylki.NumerLokalu,
                Nazwisko = String.Empty,
                Email = dokument.AdresDoWysylki.Email,
                Telefon = dokument.AdresDoWysylki.Telefon
            };
        }
    }
}
