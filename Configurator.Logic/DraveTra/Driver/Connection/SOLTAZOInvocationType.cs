/*
 * Marks whether an invocation yields one result, several results, or several results carried in a
 * message.
 */
namespace DraveTra.Driver.Connection
{
    public enum SOLTAZOInvocationType
    {
        SingleResult = 0,
        MultipleResults,
        MultipleResultsInMsg
    }
}
