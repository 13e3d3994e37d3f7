/*
 * Prints whether each argument is an ACL array name, then every standard registry name.
 */
#:project ../src
using ObvaRen.Data.Authorization.Genesis;

foreach (var name in args)
    Console.WriteLine($"{name}: {PolicyDisabledProtectedFields.IsAclArray(name)}");
foreach (var name in PolicyDisabledProtectedFields.StandardRegistry.Names)
    Console.WriteLine(name);
