/*
 * Members take the values 0 to 22 in declaration order, so inserting or reordering one shifts
 * every later value.
 */
namespace ObdeVik
{
    public enum colGraph
    {
        id,
        visible,
        predefined,
        xcolumn,
        xkeyword,
        xzoom,
        xminimum,
        xmaximum,
        xinterval,
        xivtype,
        ycolumn,
        ykeyword,
        yzoom,
        yminimum,
        ymaximum,
        yinterval,
        yivtype,
        scolumn,
        skeyword,
        stype,
        smaxpoints,
        s3d,
        s3dangle,
    }
}
