using System;
using System.Reflection;

namespace BamLog.Tests
{
    /// <summary>
    /// Reaches a form's private controls and event handlers, as the user's clicks do.
    /// </summary>
    internal static class Members
    {
        public const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        public static void Handle(object form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, e });
        }
    }
}
