// Stand-in for the app store's billing service (not rebuilt here): every purchase answers unpaid
// and nothing is owned. Only a test's own call (the internal AnswersPaid) makes it answer paid.
using System.Collections.Generic;

namespace Billing
{
    public static class Store
    {
        internal static bool AnswersPaid;
        static readonly HashSet<string> owned = new HashSet<string>();

        /// <summary>Asks for a purchase; true when it was paid.</summary>
        public static bool Purchase(string sku)
        {
            UnityEngine.Debug.Log($"[store] {sku}: {(AnswersPaid ? "paid" : "unpaid")}");
            if (AnswersPaid) owned.Add(sku);
            return AnswersPaid;
        }

        /// <summary>The items this account owns, for restoring purchases at start.</summary>
        public static IEnumerable<string> Owned() => owned;

        internal static void Clear() { AnswersPaid = false; owned.Clear(); }
    }
}
