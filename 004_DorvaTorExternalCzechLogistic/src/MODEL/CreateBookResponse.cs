/*
 * The constructor sets an empty BookNumber, so book is not null when the reply omits it.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class CreateBookResponse : ResponseBase
    {
        public CreateBookResponse()
        {
            book = new BookNumber();
        }
        public BookNumber book { get; set; }

    }
}
