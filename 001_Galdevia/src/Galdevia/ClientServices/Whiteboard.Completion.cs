namespace Galdevia.ClientServices
{
    public partial class Whiteboard
    {
        /// <summary>
        /// Completes the request whose context pContext is: takes the WhiteboardCompletionHandler
        /// out of the context (freeing it) and calls it with this whiteboard and the arguments.
        /// A null handler is dropped.
        /// </summary>
        private unsafe void InvokeCompletionHandler(void* pContext, WhiteboardUserEventArgs whiteboardEventArgs, CollaborationFailureEventArgs failureEventArgs)
        {
            WhiteboardCompletionHandler completionHandler = gcroot<WhiteboardCompletionHandler>.CompleteCallback(pContext);
            if (completionHandler != null)
            {
                completionHandler(this, whiteboardEventArgs, failureEventArgs);
            }
        }
    }
}
