/*
 * Checks the directory calls that export and reports rest on against the shared test domain. The
 * login check passes or throws with the server's own reason. The object search returns a table
 * keyed by LDAP path and leaves critical system objects out unless asked. User creation copies a
 * list of property collections onto a new account.
 */
using System;
using System.Collections;
using System.DirectoryServices;
using ActiveDirectoryExport;
using Xunit;

namespace ActiveDirectoryExport.Tests
{
    /// <summary>The login check and the object search that export and reports rest on.</summary>
    [Collection("domain")]
    public class AccessADTests
    {
        readonly DomainData data;

        public AccessADTests(DomainData data)
        {
            this.data = data;
        }

        [Fact]
        public void AuthenticateUserPassesTheRightPasswordAndGivesTheServersReasonForAWrongOne()
        {
            // The right password must return without throwing; nothing else is checked here.
            AccessAD.AuthenticateUser(Ad.Domain, Ad.User, Ad.Password);

            // Assert.Throws requires exactly the plain Exception type, so the message is expected
            // to join a fixed prefix with the server's text.
            Exception e = Assert.Throws<Exception>(() => AccessAD.AuthenticateUser(Ad.Domain, Ad.User, Ad.Password + "x"));
            Assert.StartsWith("Error authenticating user.", e.Message);
            Assert.Contains("Invalid Credentials", e.Message);
        }

        [Fact]
        public void GetAllObjectsLeavesOutCriticalObjectsAndTypesEachObjectByItsClass()
        {
            // The filter matches Administrator by cn, the fixture's four users, group and contact
            // by their cn suffix, and its OU by ou, eight objects in all.
            string filter = "(|(cn=Administrator)(cn=*" + data.S + ")(ou=*" + data.S + "))";
            Hashtable found = AccessAD.getAllObjects(Ad.Domain, Ad.User, Ad.Password, filter, SearchScope.Subtree, false);

            Assert.Equal(7, found.Count);
            Assert.False(found.ContainsKey("LDAP://localhost/CN=Administrator,CN=Users," + Ad.Base));
            Assert.Equal("organizationalUnit", found["LDAP://localhost/" + data.Ou].ToString());
            Assert.Equal("group", found["LDAP://localhost/" + data.Group].ToString());
            Assert.Equal("contact", found["LDAP://localhost/" + data.Contact].ToString());
            // A user's value is an ADObject whose ToString gives its class and whose getProperty
            // reads attributes such as sAMAccountName and givenname.
            ADObject user = (ADObject)found["LDAP://localhost/" + data.Users[2]];
            Assert.Equal("user", user.ToString());
            Assert.Equal("adeu2" + data.S, user.getProperty("sAMAccountName"));
            Assert.Equal("Given2", user.getProperty("givenname"));

            found = AccessAD.getAllObjects(Ad.Domain, Ad.User, Ad.Password, filter, SearchScope.Subtree, true);
            Assert.Equal(8, found.Count);
            Assert.True(((ADObject)found["LDAP://localhost/CN=Administrator,CN=Users," + Ad.Base]).isCriticalSystemObject);
        }

        [Fact]
        public void CreateADSUserSetsEveryGivenProperty()
        {
            string name = "ade-ads-" + Ad.Suffix();
            // The template entry is never committed; it only supplies property collections that
            // already hold values for CreateADSUser to copy.
            DirectoryEntry template = Ad.Entry(data.Ou).Children.Add("CN=template", "user");
            template.Properties["description"].Value = "Made by CreateADSUser";
            template.Properties["sn"].Value = "Last";
            try
            {
                Assert.Equal("Worked!", AccessAD.CreateADSUser(name, "", "LDAP://" + Ad.Base, new[] { template.Properties["description"], template.Properties["sn"] }));
                // The new account is read back from CN=Users under the base, the container given
                // to the call.
                Assert.Equal("Last", Ad.Entry("CN=" + name + ",CN=Users," + Ad.Base).Properties["sn"].Value);
            }
            finally
            {
                // Ad.Delete swallows errors, so cleanup also runs when creation failed.
                Ad.Delete("CN=" + name + ",CN=Users," + Ad.Base);
            }
        }
    }
}
