/*
 * Plain record of remote API settings: credentials, url, a header name and value prefix, an update
 * url and an optional last successful startup date.
 */
using System;

namespace BriraDor
{
    public class ApiDetails
    {
        public int Id { get; set; }
        public string ApiUsername { get; set; }
        public string ApiPassword { get; set; }
        public string ApiUrl { get; set; }
        public string ApiHeaderName { get; set; }
        public string ApiHeaderValuePrefix { get; set; }
        public string AutoUpdateUrl { get; set; }
        public Nullable<System.DateTime> LastSuccessfulStartupDate { get; set; }
    }
}
