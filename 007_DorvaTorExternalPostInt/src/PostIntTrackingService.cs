/*
 * Status-lookup service for parcels, built on PostIntApiService. SprawdzOstatni creates an API
 * client from the stored account on each call, fetches the parcel's history and turns its first
 * entry into a RekordStatusu. Any failure is logged and returns null instead of an exception.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DorvaTor.External.PostInt.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.External.PostInt
{
    public class PostIntTrackingService : ISerwisStatusow
    {
        private readonly KontoPostInt _konto;

        public PostIntTrackingService(KontoPostInt konto)
        {
            _konto = konto;
        }

        public RekordStatusu SprawdzOstatni(string parcelNumber)
        {
            var api = new PostIntApiService(_konto);
            try
            {
                var wynik = api.PobierzStatus(parcelNumber);

                if (wynik == null)
                {
                    return null;
                }
                else
                {
                    // Index 0 is treated as the latest status. An empty history throws here and
                    // ends in the catch, returning null.
                    var ostatniStatus = wynik.StatusHistory[0];
                    var rekord = new RekordStatusu();
                    rekord.SymbolStatusu = ostatniStatus.OrderStatusID;
                    // With OrderStatusEn "Delivered" and OrderStatus "X", the description is
                    // "Delivered / X". Without an English text, only OrderStatus is used.
                    if (!string.IsNullOrWhiteSpace(ostatniStatus.OrderStatusEn))
                    {
                        rekord.OpisStatusu = ostatniStatus.OrderStatusEn + " / " + ostatniStatus.OrderStatus;
                    }
                    else
                    {
                        rekord.OpisStatusu = ostatniStatus.OrderStatus;
                    }
                    // ChangeDate must match dd.MM.yyyy HH:mm:ss exactly, parsed with the current
                    // culture because the provider is null. Any other shape throws
                    // FormatException, which is caught below.
                    rekord.DataStatusu = DateTime.ParseExact(ostatniStatus.ChangeDate, "dd.MM.yyyy HH:mm:ss",null);
                    return rekord;
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                return null;
            }
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotImplementedException("Opcja nie dostępna");
        }
    }
}
