/*
 * Runs a list of attribute operations in order, feeding each result into the next, and returns the
 * last result. An empty list returns the input unchanged, and a null list throws at
 * operacje.Count.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    public class OperacjaNaAtrybucieService
    {
        public OperacjaNaAtrybucieService()
        {
        }

        public object Wykonaj(object wartosc, List<OperacjaNaAtrybucieBase> operacje)
        {
            // The log lines record each step's input and output, so a failure report can show how
            // the value changed.
            List<string> logi = new List<string>();
            logi.Add($"Start: {wartosc}, operacji: {operacje.Count}");
            var result = wartosc;
            foreach (OperacjaNaAtrybucieBase operacja in operacje)
            {
                try
                {
                    logi.Add($"Z '{result}' {result?.GetType()} -> {operacja.NazwaOperacji}");
                    result = operacja.Wykonaj(result);
                    logi.Add($"Wynik = '{result}' {result?.GetType()}");
                }
                catch (Exception e)
                {
                    // The first failing operation stops the chain. The original exception is kept
                    // as the inner exception, alongside the logs gathered so far.
                    throw new KomunikatZOpisemException("Przy wykonywaniu operacji "+operacja.NazwaOperacji+" wystąpiły błędy",Laczenie.ZlaczStringi(logi,Environment.NewLine),e);
                }
            }

            return result;
        }
    }
}
