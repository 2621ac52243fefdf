/*
 * Runs the warehouse document import task. The configured source id selects a source through
 * AgregatZrodelWydaniaFactory. PobieranieDokumentowMagazynowychService then imports documents of
 * the configured RodzajDokumentu into the issue database, and the number of returned ids is logged
 * and reported.
 */
using System;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.WYDANIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class ImportDokumentowDoMagazynuService : IWykonanieZadania
    {
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly ImportDokumentowDoMagazynuUstawienia _ustawienia;
        private readonly IBazaUstawien _bazaUstawien;

        public ImportDokumentowDoMagazynuService(UstawienieZadaniaBase ustawienia,
            IBazaDokumentowMagazynowych bazaWydan, IBazaUstawien bazaUstawien)
        {
            // The type check comes first. A null settings object and a wrongly typed one both end
            // in ArgumentException here, before bazaWydan is checked.
            _ustawienia = ustawienia as ImportDokumentowDoMagazynuUstawienia;
            if (_ustawienia == null)
            {
                throw new ArgumentException("Nieprawidłowy typ ustawień");
            }

            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _bazaUstawien = bazaUstawien;
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje(guidWykonania + " rozpoczęcie zadania");
            if (string.IsNullOrWhiteSpace(_ustawienia.IdZrodla))
            {
                return WynikZadania.Blad("Brak podanego id źródła w ustawieniach zadania ");
            }

            // Wykonaj catches nothing, so exceptions from the source lookup or the import reach
            // the caller.
            var zrodlo = AgregatZrodelWydaniaFactory.Get(_bazaUstawien).Get(_ustawienia.IdZrodla);
            var idDokumentowWWydaniach = new PobieranieDokumentowMagazynowychService(_bazaWydan, zrodlo, _bazaUstawien)
                .ImportujDokumenty(_ustawienia.RodzajDokumentu);

            Loger.Instance.ZalogujInformacje(
                $"{guidWykonania}: zakończono operację. zapisano: {idDokumentowWWydaniach.Count}");
            // Reaching this point always means success, even when no documents were saved and
            // Count is 0.
            return new WynikZadania
            {
                CzySukces = true,
                Informacja = $"Zapisano dokumentów: {idDokumentowWWydaniach.Count}"
            };
        }
    }
}
