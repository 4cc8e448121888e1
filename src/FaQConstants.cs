/*
 * Holds the message key that the FAQ service contract re-exports.
 */
namespace GALREVAN.Dictionary.Business
{
    public static class FaQConstants
    {
        public const string Message_QuestionAnswerNotFound = "QuestionAnswerNotFound";
    }
}
