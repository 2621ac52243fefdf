/*
 * Holds two token strings with string identifiers and a non-nullable DateTime, as plain properties
 * with no logic of their own.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class UpsToken
    {
        /// <summary>
        /// Id is a long, wider than the int Id used by the other classes here that have one.
        /// </summary>
        public long Id { get; set; }
        public string IdKonta { get; set; }
        public string Token { get; set; }
        public string RefreshToken { get; set; }
        public string IdKlienta { get; set; }
        /// <summary>
        /// WaznyDo is not nullable, so an unassigned instance reads DateTime.MinValue, earlier than
        /// any real moment.
        /// </summary>
        public System.DateTime WaznyDo { get; set; }
    }
}
