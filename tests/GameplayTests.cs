using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameplayTests
{
    [Fact]
    public void AntiRollBarPushesTheWheelsEqualAndOpposite()
    {
        Engine.Drop();
        GameObject car = new GameObject("traffic car");
        TSSimpleCar_Wheel wheel1 = car.AddComponent<TSSimpleCar_Wheel>(), wheel2 = car.AddComponent<TSSimpleCar_Wheel>();
        wheel1.compression = 0.3f;
        wheel2.compression = 0.2f;
        TSAntiRollBar bar = car.AddComponent<TSAntiRollBar>();
        bar.wheel1 = wheel1;
        bar.wheel2 = wheel2;
        Engine.Frame(1 / 60f);
        Assert.Equal(600, wheel1.AntiRollBarForce, 2);
        Assert.Equal(-600, wheel2.AntiRollBarForce, 2);
    }
}
