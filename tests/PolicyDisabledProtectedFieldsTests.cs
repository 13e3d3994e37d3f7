/*
 * Tests that Relax drops only the ACL array names from the default registry and leaves Default
 * itself unchanged. They also check that StandardRegistry holds the same names and is the very
 * instance StandardSchemas uses, that a null registry throws, and that IsAclArray ignores case and
 * surrounding spaces.
 */
using System;
using System.Linq;
using Xunit;
using static ObvaRen.Data.Authorization.Genesis.PolicyDisabledProtectedFields;

namespace ObvaRen.Data.Authorization.Genesis;

public class PolicyDisabledProtectedFieldsTests
{
    [Fact]
    public void RelaxTakesOutTheAclArraysOnly()
    {
        var all = ProtectedMetadataRegistry.Default.Names.ToArray();
        var relaxed = Relax(ProtectedMetadataRegistry.Default).Names;
        Assert.Equal(all.Except(AclArrayNames), relaxed);
        // Default has 14 names, so the relaxed list must be exactly 14 minus the ACL name count.
        Assert.Equal(all.Length - AclArrayNames.Count, relaxed.Count);
        Assert.Equal(all, ProtectedMetadataRegistry.Default.Names);
        Assert.Equal(relaxed, StandardRegistry.Names);
        Assert.Same(StandardRegistry, StandardSchemas.Registry);
    }

    [Fact]
    public void RelaxNullThrows() => Assert.Throws<ArgumentNullException>(() => Relax(null));

    [Theory]
    [InlineData(" idsALLOWEDtoWRITE ", true)]
    [InlineData("TenantId", false)]
    [InlineData(" ", false)]
    public void IsAclArrayIgnoresCaseAndSpaces(string name, bool expected) =>
        Assert.Equal(expected, IsAclArray(name));
}
