/*
 * Declares an enum of sixteen members whose implicit integer values run from 0 for id to 15 for
 * timestampmt.
 */
namespace ObdeVik
{
    public enum colMeters
    {
        /// <summary>
        /// Reordering or inserting members changes the integer value of every member after the
        /// change.
        /// </summary>
        id,
        source,
        statusmeter,
        statussmgw,
        statusptb,
        signature,
        recordingtime,
        targettime,
        obisid,
        value,
        scaler,
        unit,
        measurementtime,
        timestamprt,
        timestamptt,
        timestampmt,
    }
}
