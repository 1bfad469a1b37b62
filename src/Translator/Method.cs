using System.Reflection;

namespace Translator
{
    /// <summary>
    /// A method with the object it is called on, so a hotkey can be bound to it.
    /// </summary>
    public class Method
    {
        private MethodInfo methodInfo;
        private object target;

        public Method(MethodInfo methodInfo, object target)
        {
            this.methodInfo = methodInfo;
            this.target = target;
        }

        /// <summary>
        /// Calls the method with no arguments.
        /// </summary>
        public void Invoke()
        {
            methodInfo.Invoke(target, null);
        }
    }
}
