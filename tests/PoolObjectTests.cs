/*
 * Checks the pool's handout order: an inactive member is reused, and the list grows by one new
 * object only when every member is active.
 */
using UnityEngine;
using Xunit;

// The stand-in engine's state is static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PoolObjectTests
{
    [Fact]
    public void HandsOutAnInactiveMemberBeforeGrowingByOne()
    {
        Host.Reset();
        GameObject prefab = new GameObject("Prefab");
        prefab.SetActive(false);
        PoolObject pool = new PoolObject(prefab);

        // The inactive prefab is itself the first member handed out, activated and moved to the
        // requested position.
        Assert.Same(prefab, pool.CreateObject(new Vector3(0, 2, 5)));
        Assert.True(prefab.activeSelf);
        Assert.Equal(5, prefab.transform.position.z);

        // With the only member active, a new object is added, making two.
        GameObject grown = pool.CreateObject(new Vector3(0, 0, 10));
        Assert.NotSame(prefab, grown);
        Assert.Equal(2, pool.ListObject.Count);
        Assert.Equal(10, grown.transform.position.z);

        prefab.SetActive(false);
        // Deactivating the prefab lets it be reused without growing the list.
        Assert.Same(prefab, pool.CreateObject(new Vector3(0, 0, 15)));
        Assert.Equal(2, pool.ListObject.Count);
    }
}
