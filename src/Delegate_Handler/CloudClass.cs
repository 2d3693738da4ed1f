/*
 * Bundles one result: an error flag and message, a header dictionary, body text, and a single
 * header string built once when the object is created.
 */
using System.Collections.Generic;
using System.Linq;

namespace Delegate_Handler
{
    public class CloudClass
    {
        public bool error;

        public string getError;

        public Dictionary<string, string> headerResult;

        public string getResult;

        public string getRawHeaders;

        public CloudClass(bool error, string errorResult, Dictionary<string, string> headerResult, string textResult)
        {
            this.error = error;
            getError = errorResult;
            this.headerResult = headerResult;
            getResult = textResult;
            // Pairs {"a":"1","b":"2"} become "a:1, b:2". A null headerResult throws, and later
            // edits to the dictionary leave this string unchanged.
            getRawHeaders = string.Join(", ", headerResult.Select(m => m.Key + ":" + m.Value).ToArray());
        }
    }
}
