using System.Collections.Generic;
using System.Linq;

namespace ObvaRen.Data.Authorization.Genesis;

/// <summary>
/// Names of the entity metadata fields that callers may not set themselves.
/// </summary>
public sealed class ProtectedMetadataRegistry
{
    /// <summary>
    /// ToArray fixes the names when the registry is built, so a registry from Without keeps its own
    /// list instead of re-running the lazy Except on every read. Except compares names ordinally
    /// and case-sensitively and drops duplicates, so 14 Default names less the 8 ACL names leave 6.
    /// </summary>
    private ProtectedMetadataRegistry(params IEnumerable<string> names) => Names = names.ToArray();

    /// <summary>
    /// Names of the fields this registry protects, in order.
    /// </summary>
    public IReadOnlyList<string> Names { get; }

    /// <summary>
    /// Default registry: the entity metadata fields and the 8 ACL string-array fields.
    /// </summary>
    public static ProtectedMetadataRegistry Default { get; } = new(
        "ItemId",
        "CreateDate",
        "CreatedBy",
        "LastUpdateDate",
        "LastUpdatedBy",
        "TenantId",
        "RolesAllowedToRead",
        "RolesAllowedToUpdate",
        "RolesAllowedToDelete",
        "RolesAllowedToWrite",
        "IdsAllowedToRead",
        "IdsAllowedToUpdate",
        "IdsAllowedToDelete",
        "IdsAllowedToWrite");

    /// <summary>
    /// Returns a new registry without <paramref name="names"/>; this one is left whole.
    /// </summary>
    public ProtectedMetadataRegistry Without(IEnumerable<string> names) => new(Names.Except(names));
}
