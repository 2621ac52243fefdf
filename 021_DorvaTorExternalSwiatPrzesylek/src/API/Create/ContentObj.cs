/*
 * Payload of a create reply, holding one result per parcel.
 */
using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    public class ContentObj
    {
        public List<PackageRespObj> packages { get; set; }
    }
}
