/*
 * Members number 0 to 11 in declaration order; inserting or reordering shifts later values.
 */
namespace ObdeVik
{
    public enum colLog
    {
        id,
        source,
        level,
        type,
        subject,
        user,
        audittime,
        message,
        eventid,
        description,
        signature,
        timestamp,
    }
}
