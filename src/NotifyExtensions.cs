using TORLANOR.ThermaDataStudio.AddInViews;
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace MSDataSource.AddInViews
{
    public static class NotifyExtensions
    {
        /// <summary>
        /// Raises the event with the name of the property read in the lambda. For example, () =&gt;
        /// this.Text gives "Text" with this object as sender. Any other lambda shape returns
        /// without raising anything.
        /// </summary>
        public static void Notify(this EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> eventHandler, Expression<Func<object>> expression)
        {
            if (eventHandler == null)
            {
                return;
            }

            // Pull out the property name...
            MemberExpression memberExpression;
            // A value-type property such as bool is boxed to object, which wraps the member access
            // in a Convert node. A string property arrives as a bare member access.
            if (expression.Body is UnaryExpression)
            {
                UnaryExpression unaryExpression = expression.Body as UnaryExpression;
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = expression.Body as MemberExpression;
            }

            if (memberExpression == null)
            {
                return;
            }

            // Capture the Source object.  Without this, the
            // PropertyChanged event wouldn't receive a valid
            // sender (Observers would assume that the 'sender'
            // is always the concrete object that triggered the event,
            // so the sender is vital!)
            ConstantExpression constant = memberExpression.Expression as ConstantExpression;
            // The C# compiler embeds this as a constant. A captured local would instead become a
            // closure field access, and that case is skipped.
            if (constant == null)
            {
                return;
            }

            // Now capture the name of the property...
            PropertyInfo propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                return;
            }

            // Invoke the event...
            foreach (Delegate @delegate in eventHandler.GetInvocationList())
            {
                @delegate.DynamicInvoke(constant.Value, new TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs(propertyInfo.Name));
            }
        }
    }
}
