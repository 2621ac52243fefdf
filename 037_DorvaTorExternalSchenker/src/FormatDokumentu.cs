/*
 * Defines three document formats, LP, LABEL and ZDN, numbered 0 to 2 in declaration order.
 */
namespace DorvaTor.External.Schenker {
    public enum FormatDokumentu {
        LP, LABEL, ZDN
    }
}
