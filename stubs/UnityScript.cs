// Stand-in for UnityScript's runtime library (UnityScript.Lang): the array and enumerator the scripts use.
using System.Collections;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        readonly object[] items;
        public Array(params object[] items) => this.items = items;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object value) => ((IEnumerable)value).GetEnumerator();
    }
}
