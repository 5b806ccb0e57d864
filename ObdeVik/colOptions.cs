namespace ObdeVik
{
    /// <summary>
    /// Members number from zero in order; reordering or inserting shifts later values. The
    /// migrations append the members from digest on to older files in this order.
    /// </summary>
    public enum colOptions
    {
        id,
        smgwip,
        smgwport,
        certpfx,
        tlstimeout,
        sensetooltip,
        evpid,
        maxseries,
        digest,
        user,
        usepemlogin,
        pemcert,
        pemkey,
        markentry,
        countlimit,
        usepfxstore2,
    }
}
