/*
 * Answers status lookups for GLS parcels by building a GlsHuApiService for the stored account and
 * country on each call and turning its StatusGlsHu entries into RekordStatusu records. Failures
 * inside the lookup become an empty list, so SprawdzOstatni returns null both for no statuses and
 * for a failed lookup.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DorvaTor.External.GlsHu
{
public class GlsHuTrackingService : ISerwisStatusow
{
    private readonly KontoGlsHu _konto;
    private readonly KrajGlsHu _kraj;

    public GlsHuTrackingService(KontoGlsHu konto, KrajGlsHu kraj)
    {
        _konto = konto;
        _kraj = kraj;
    }

    public RekordStatusu SprawdzOstatni(string numerListu)
    {
        var listaStatusow = PobierzWszystkie(numerListu);
        if (listaStatusow == null || !listaStatusow.Any())
            return null;
        // Newest first; the sort is stable, so among equal dates the entry the service returned
        // earliest wins.
        var soryt = listaStatusow.OrderByDescending(x => x.DataStatusu);
        return soryt.First();
    }

    public List<RekordStatusu> PobierzWszystkie(string numerListu)
    {
        // Built outside the try, so an unsupported country throws to the caller instead of giving
        // an empty list.
        var api = new GlsHuApiService(_konto, _kraj);

        try
        {
            // A null number converts to 0 and non-numeric text throws, ending in the catch.
            var statusy = api.PobierzStatusy(Convert.ToInt32(numerListu));
            if (statusy == null || !statusy.Any())
                return new List<RekordStatusu>();
            var listaStandart = new List<RekordStatusu>();
            foreach (var status in statusy)
            {
                var standart = new RekordStatusu();
                standart.DataAktualizacji = DateTime.Now;
                standart.DataStatusu = status.DataStatusu;
                standart.SymbolStatusu = status.SymbolStatusu;
                standart.OpisStatusu = status.OpisStatusu;
                standart.SymbolOddzialu = status.NumerOddzialu;
                standart.CzyKonczacy = this.CzyKonczacy(status.SymbolStatusu);
                listaStandart.Add(standart);
            }
            return listaStandart;
        }
        catch (Exception ex)
        {
            Loger.Instance.ZalogujBlad(ex);
            return new List<RekordStatusu>();
        }
    }

    private bool CzyKonczacy(string pobranySymbolStatusu)
    {
        // Exact string match, so "5" counts as final while "05" does not.
        var listaKonczacych = new List<string> { "5", "23", "28" };

        return listaKonczacych.Contains(pobranySymbolStatusu);
    }
}
}
