/*
 * Holds only a book number, nested in CreateBookResponse.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class BookNumber
    {
        public string nr { get; set; }
    }
}
