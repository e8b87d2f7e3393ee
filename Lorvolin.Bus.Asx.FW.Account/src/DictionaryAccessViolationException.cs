/*
 * Exception whose Japanese message says the dictionary is read-only, with constructors that can
 * add the key or index involved.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Account {
    public class DictionaryAccessViolationException : Exception {
        public DictionaryAccessViolationException()
            : base("Dictionaryは読取専用です。") {
        }

        /// <summary>
        /// A null keyName is formatted as empty text, so the message shows "Key:" with nothing
        /// after it.
        /// </summary>
        public DictionaryAccessViolationException(string keyName)
            : base(string.Format("Dictionaryは読取専用です（Key:{0}）。", keyName)) {
        }

        public DictionaryAccessViolationException(int index)
            : base(string.Format("Dictionaryは読取専用です（Index:{0}）。", index)) {
        }
    }
}
