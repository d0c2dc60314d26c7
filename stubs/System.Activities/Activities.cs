// Stand-in for the workflow runtime System.Activities (not served for .NET 10): the activity types
// that the plug-in's activities derive from and use, and WorkflowInvoker to run one.
using System.Linq;
using System.Reflection;

namespace System.Activities
{
    public abstract class Activity
    {
        public string DisplayName { get; set; }
    }

    public abstract class Activity<TResult> : Activity { }

    public abstract class CodeActivity<TResult> : Activity<TResult>
    {
        protected abstract TResult Execute(CodeActivityContext context);

        internal TResult Run(CodeActivityContext context) => Execute(context);
    }

    public sealed class CodeActivityContext
    {
        internal CodeActivityContext() { }
    }

    public sealed class InArgument<T>
    {
        private readonly T _value;

        public InArgument(T value) => _value = value;

        public T Get(CodeActivityContext context) => _value;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredArgumentAttribute : Attribute { }

    public static class WorkflowInvoker
    {
        /// <summary>
        /// Refuses an activity whose required argument is unbound, gives each unbound optional
        /// argument its type's default, then runs the activity and returns its result.
        /// </summary>
        public static TResult Invoke<TResult>(Activity<TResult> activity)
        {
            foreach (var property in activity.GetType().GetProperties().Where(p => p.PropertyType.IsGenericType
                && p.PropertyType.GetGenericTypeDefinition() == typeof(InArgument<>) && p.GetValue(activity) == null))
            {
                if (property.GetCustomAttribute<RequiredArgumentAttribute>() != null)
                {
                    throw new ArgumentException($"'{activity.DisplayName}': Value for a required activity argument '{property.Name}' was not supplied.");
                }
                var type = property.PropertyType.GetGenericArguments()[0];
                property.SetValue(activity, Activator.CreateInstance(property.PropertyType, type.IsValueType ? Activator.CreateInstance(type) : null));
            }
            return ((CodeActivity<TResult>)activity).Run(new CodeActivityContext());
        }
    }
}
