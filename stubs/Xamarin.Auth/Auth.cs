// Stand-in for the Xamarin.Auth package: called members only. AccountStore stores for real, in accounts.json
// under the local application-data folder, so a saved account survives a restart.
// Test-facing API: AccountStore.FilePath (settable; where the accounts are kept, e.g. to use a fresh file).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public class AccountStore
    {
        static readonly object gate = new object();

        public static string FilePath { get; set; } = Path.Combine(DataFolder(), "accounts.json");

        public static AccountStore Create()
        {
            return new AccountStore();
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (gate)
            {
                List<Account> accounts;
                return Load().TryGetValue(Key(serviceId), out accounts) ? accounts : new List<Account>();
            }
        }

        // An account of the same user name in the same service is replaced.
        public void Save(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                List<Account> accounts;
                if (!all.TryGetValue(Key(serviceId), out accounts))
                {
                    accounts = new List<Account>();
                    all[Key(serviceId)] = accounts;
                }
                accounts.RemoveAll(a => a.Username == account.Username);
                accounts.Add(Copy(account));
                Write(all);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                List<Account> accounts;
                if (all.TryGetValue(Key(serviceId), out accounts) && accounts.RemoveAll(a => a.Username == account.Username) > 0)
                {
                    Write(all);
                }
            }
        }

        static string Key(string serviceId)
        {
            return serviceId ?? "";
        }

        static Account Copy(Account account)
        {
            var copy = new Account { Username = account.Username };
            foreach (var pair in account.Properties)
            {
                copy.Properties[pair.Key] = pair.Value;
            }
            return copy;
        }

        static Dictionary<string, List<Account>> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, List<Account>>();
            }
            var all = JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(FilePath));
            return all ?? new Dictionary<string, List<Account>>();
        }

        /// <summary>
        /// Accounts, properties included, are written as plain JSON to FilePath; Xamarin.Auth keeps
        /// them in the platform's secure storage (the Android keystore, the iOS keychain).
        /// </summary>
        static void Write(Dictionary<string, List<Account>> all)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var temp = FilePath + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(all, Formatting.Indented));
            if (File.Exists(FilePath))
            {
                File.Replace(temp, FilePath, null);
            }
            else
            {
                File.Move(temp, FilePath);
            }
        }

        static string DataFolder()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return string.IsNullOrEmpty(folder) ? AppContext.BaseDirectory : folder;
        }
    }

    // Only named as a field type by the app; sign-in through it is not played here.
    public class OAuth2Authenticator
    {
    }
}
