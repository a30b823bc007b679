/*
 * Serializable so that the profile can store it; holds the bound phone.
 */
using System;

namespace NorriTo.Model
{
    [Serializable]
    public class AccountInfo
    {
        public string Phone { get; set; }
    }
}
