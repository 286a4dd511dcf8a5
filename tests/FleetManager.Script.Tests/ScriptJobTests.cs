/*
 * Checks robot search, moves, layout lookups, failure and abort by calling only IRobotManager and
 * ILayoutManager over in-memory managers. xUnit creates a new instance for each test, so the
 * constructor builds a fresh layout and fleet every time and no test sees another's moves.
 */
using Xunit;
using VdaAction = RobotNet.VDA5050.InstantAction.Action;

namespace RobotNet10.FleetManager.Script.Tests;

/// <summary>
/// 스크립트가 부르는 인터페이스로 각 작업을 확인합니다. 뒤에는 플릿 관리자 스탠드인이 있습니다.
/// </summary>
public class ScriptJobTests
{
    private readonly IRobotManager robots;
    private readonly ILayoutManager layouts;

    /// <summary>
    /// R3 has the same model as R1 and R2 but sits on a second layout with level "2F", so layout
    /// filtering can be checked. Station B has neither StationId nor Theta.
    /// </summary>
    public ScriptJobTests()
    {
        var layoutManager = new LayoutManager();
        var factory = layoutManager.AddLayout("Factory", "1.0", "1F");
        factory.Nodes.Add(new Node { NodeName = "N1", X = 3000, Y = 2000 });
        factory.Stations.AddRange([new Station { StationId = "ST-A", StationName = "A", X = 1000, Y = 500, Theta = 90 }, new Station { StationName = "B", X = 2000, Y = 1500 }]);
        factory.Actions["Beep"] = new VdaAction { ActionType = "beep", ActionId = "beep-1" };
        var robotManager = new RobotManager();
        robotManager.AddRobot("R1", "로봇 1", "AMR-100", factory, new RobotState(true, 48.5, [], false, 0, 0, 0));
        robotManager.AddRobot("R2", "로봇 2", "AMR-100", factory, new RobotState(true, 44.0, [], true, 0, 0, 0));
        robotManager.AddRobot("R3", "로봇 3", "AMR-100", layoutManager.AddLayout("Factory", "1.0", "2F"), new RobotState(true, 48.5, [], false, 0, 0, 0));
        robots = robotManager;
        layouts = layoutManager;
    }

    [Fact]
    public async Task SearchRobots_FindsByLayoutAndModel_AndFiltersByStateExpression()
    {
        // R3 is left out only because of its level. The expected result lists R1 before R2.
        Assert.Equal(["R1", "R2"], await robots.SearchRobots("Factory", "1.0", "1F", "AMR-100"));
        // An unknown model gives an empty result, not an exception.
        Assert.Empty(await robots.SearchRobots("Factory", "1.0", "1F", "AMR-200"));

        // Assert.Single returns the one id. R2 fails !IsCharging, so only R1 is left.
        var id = Assert.Single(await robots.SearchRobots("Factory", "1.0", "1F", "AMR-100", s => s.IsReady && !s.IsCharging));
        var robot = await robots.GetRobotById(id);
        Assert.Equal("R1", robot.RobotId);
        Assert.Equal(robot.State, await robots.GetRobotState(id));
    }

    [Fact]
    public async Task MoveToStation_PickThenDrop_MovesTheLoadAndCompletes()
    {
        var robot = await robots.GetRobotById("R1");

        Assert.True((await robot.MoveToStation("A", StationAction.Pick, CancellationToken.None)).IsSuccess);
        var picked = await robots.GetRobotState("R1");
        // Station A lies at (1000, 500) with Theta 90, so the robot ends there facing 90.
        Assert.Equal((1000.0, 500.0, 90.0), (picked.X, picked.Y, picked.Theta));
        // The picked load takes its id from the station's StationId.
        Assert.Equal("ST-A", Assert.Single(picked.Loads).LoadId);

        Assert.True((await robot.MoveToStation("B", StationAction.Drop, CancellationToken.None)).IsSuccess);
        var dropped = await robots.GetRobotState("R1");
        // B has no Theta, so the heading of 90 set at A is kept.
        Assert.Equal((2000.0, 1500.0, 90.0), (dropped.X, dropped.Y, dropped.Theta));
        // Dropping at B removes the one load picked at A.
        Assert.Empty(dropped.Loads);
        Assert.Equal(RobotOrderStatus.IsCompleted, await robots.GetRobotOrderStatus("R1"));

        // The explicit angle 180 replaces the heading. N1's coordinates (3000, 2000) give the
        // position.
        await robot.MoveToNode("N1", 180, CancellationToken.None);
        Assert.Equal((3000.0, 2000.0, 180.0), (robot.State.X, robot.State.Y, robot.State.Theta));
    }

    [Fact]
    public async Task LayoutManager_GivesStationNodeAndActionByName_AndTheRobotRunsTheAction()
    {
        Assert.Equal("ST-A", (await layouts.GetStation("Factory", "1.0", "1F", "A")).StationId);
        // N1 is looked up by NodeName, and its X was set to 3000 in the constructor.
        Assert.Equal(3000, (await layouts.GetNode("Factory", "1.0", "1F", "N1")).X);

        var action = await layouts.GetAction("Factory", "1.0", "1F", "Beep", "R1");
        Assert.Equal("beep", action.ActionType);
        var result = await (await robots.GetRobotById("R1")).Execute(action, CancellationToken.None);
        Assert.True(result.IsSuccess);
        // The message names the action by its ActionId.
        Assert.Contains("beep-1", result.Message);
    }

    [Fact]
    public async Task UnknownStation_FailsWithError_AndAbortCancels()
    {
        var robot = await robots.GetRobotById("R1");
        // No command has been given in this fresh instance yet, so the status is still Empty.
        Assert.Equal(RobotOrderStatus.Empty, await robots.GetRobotOrderStatus("R1"));

        // A pick at an unknown station fails and the error status is recorded. No load is added.
        Assert.False((await robot.MoveToStation("Z", StationAction.Pick, CancellationToken.None)).IsSuccess);
        Assert.Equal(RobotOrderStatus.IsError, await robots.GetRobotOrderStatus("R1"));
        Assert.Empty(robot.State.Loads);

        // Abort sets the status to canceled even after a failed order.
        await robot.AbortMovement();
        Assert.Equal(RobotOrderStatus.IsCanceled, await robots.GetRobotOrderStatus("R1"));
    }
}
