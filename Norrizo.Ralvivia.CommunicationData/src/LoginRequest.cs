/*
 * Holds what a client sends to log in: its role connection, the reference data id it holds and its
 * rule set version.
 */
using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class LoginRequest
    {
        public RoleConnection RoleConn;
        public string ReferenceDataId;
        public long RuleSetVersion;

        public LoginRequest() { }

        public LoginRequest(RoleConnection roleConn, string referenceDataId, long ruleSetVersion)
        {
            RoleConn = roleConn;
            ReferenceDataId = referenceDataId;
            RuleSetVersion = ruleSetVersion;
        }

        public override string ToString()
        {
            // Reads RoleConn.Access and RoleConn.RoleName, so RoleConn must be set first.
            string s = "LoginRequest(Role='" + RoleConn.Access + "/" + RoleConn.RoleName +
                "', ReferenceDataId='" + ReferenceDataId + "', RuleSetVersion='" + RuleSetVersion + "')";
            return s;
        }
    }
}
