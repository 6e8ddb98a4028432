/*
 * Pairs an operation with its processing state. The operation is fixed at construction, while
 * State starts at Processing and any holder can change it.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public class OperationContainer<T>
    {
        public T Operation { get; private set; }
        public OperationState State { get; set; }
        public OperationContainer(T operation)
        {
            this.Operation = operation;
            this.State = OperationState.Processing;
        }
    }
}
