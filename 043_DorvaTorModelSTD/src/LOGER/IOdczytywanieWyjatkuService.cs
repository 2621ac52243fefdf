/*
 * Turns an Exception into two text forms and reports whether the current user is an administrator.
 */
using System;

namespace DorvaTor.ModelSTD.LOGER
{
    public interface IOdczytywanieWyjatkuService
    {
        string GetWiadomosci(Exception ex);
        string GetInformacje(Exception wyjatek);
        bool IsUserAdministrator();
    }
}
