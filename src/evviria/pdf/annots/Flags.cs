namespace evviria.pdf.annots
{
    /// <summary>
    /// Each member is one bit, so values combine with OR: e_FlagPrint | e_FlagNoZoom is 4 | 8 = 12.
    /// </summary>
    [Windows.Foundation.Metadata.Version(16777216u)]
    public enum Flags
    {
        e_FlagInvisible = 1,
        e_FlagHidden = 2,
        e_FlagPrint = 4,
        e_FlagNoZoom = 8,
        e_FlagNoRotate = 16,
        e_FlagNoView = 32,
        e_FlagReadOnly = 64,
        e_FlagLocked = 128,
        e_FlagToggleNoView = 256,
        e_FlagLockedContents = 512,
    };
}
