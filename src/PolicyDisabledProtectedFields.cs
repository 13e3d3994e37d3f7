using System;
using System.Collections.Generic;

namespace ObvaRen.Data.Authorization.Genesis;

/// <summary>
/// Protected-field helpers for setups where coarse-grained ACL auth is disabled.
/// Exposes the same schema surface minus the 8 ACL string-array names.
/// </summary>
public static class PolicyDisabledProtectedFields
{
    /// <summary>
    /// Canonical names of the 8 coarse-grained ACL string array fields.
    /// </summary>
    public static IReadOnlyList<string> AclArrayNames => Names;

    /// <summary>
    /// Returns a copy of <paramref name="registry"/> without the 8 ACL string-array names.
    /// </summary>
    public static ProtectedMetadataRegistry Relax(ProtectedMetadataRegistry registry)
    {
        // Fails on null before the registry is used.
        if (registry is null) throw new ArgumentNullException(nameof(registry));
        return registry.Without(Names);
    }

    /// <summary>
    /// Returns <c>true</c> when <paramref name="name"/> is one of the 8 ACL string-array
    /// names, ignoring case and surrounding whitespace.
    /// </summary>
    public static bool IsAclArray(string name)
    {
        // Null, empty or whitespace-only input returns false instead of throwing.
        if (string.IsNullOrWhiteSpace(name)) return false;
        return AclArrayLookup.Contains(name.Trim());
    }

    /// <summary>
    /// Static initializers run in textual order, so this array must stay above every field and
    /// property that reads it; moved below them, it would still be null when they are built.
    /// </summary>
    private static readonly string[] Names =
    {
        "RolesAllowedToRead",
        "RolesAllowedToUpdate",
        "RolesAllowedToDelete",
        "RolesAllowedToWrite",
        "IdsAllowedToRead",
        "IdsAllowedToUpdate",
        "IdsAllowedToDelete",
        "IdsAllowedToWrite",
    };

    /// <summary>
    /// Ignores case so that " rolesallowedtoread " matches once trimmed.
    /// </summary>
    private static readonly HashSet<string> AclArrayLookup =
        new(Names, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Pre-built <see cref="ProtectedMetadataRegistry"/>: the default registry
    /// minus the 8 ACL string-array fields.
    /// </summary>
    public static ProtectedMetadataRegistry StandardRegistry { get; } =
        ProtectedMetadataRegistry.Default.Without(Names);

    /// <summary>
    /// Schema builder built on top of <see cref="StandardRegistry"/>.
    /// </summary>
    public static EntitySchemaBuilder StandardSchemas { get; } =
        new(StandardRegistry);
}
