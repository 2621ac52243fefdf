/*
 * Declares order fulfilment operations: issuing a document of a chosen target type and category
 * from a source document, marking an order fulfilled without any document, and printing a document
 * in a new instance. The issuing call also takes switches for kit assembly, the
 * PW-price-as-RW-value option, copying custom fields through an explicit field list, showing the
 * document on error, and forcing the payment to be copied over.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.WYDANIA;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IRealizacjaZamowieniaSubiektGt
    {
        ZapisanyDokumentSubiektGt WystawDokumentNaPodstawie(long idDokumentuZrodlowego, string numerDokumentuZrodlowego, int idMagazynu, TypDokumentuRealizujacegoSubiektGt typDocelowy, KategoriaSubiektGt docelowaKategoria, string uzytkownikWystawiajacy, bool sprobujZmontowacKomplety, bool czyCenaPwJakoWartoscRw, bool przepiszPolaWlasne, List<PoleNaPolaSubiektGt> polaDoPrzepisania, bool czyWyswietlacDokumentPrzyBledzie, bool wymusPrzepisaniePlatnosci);
        bool RealizujBezDokumentu(long idDokumentu, string numerDokumentu, int idMagazynu);
        void UruchomWydrukDokumentuWNowejInstancji(long idDokumentu, int idMagazynu, bool czyPokazacOkno);
    }
}
