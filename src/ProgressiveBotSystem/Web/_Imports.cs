namespace ProgressiveBotSystem.Web
{
    public class _Imports
    {
        /// <summary>
        /// Empty body, so calling this changes no state and returns at once.
        /// </summary>
        protected void Execute()
        {
        }
    }
}
