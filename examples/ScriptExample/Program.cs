// 예제: 플릿 관리자 스탠드인을 준비한 뒤, 스크립트가 하듯 인터페이스만으로 로봇을 부립니다.
using RobotNet10.FleetManager;
using RobotNet10.FleetManager.Script;
using VdaAction = RobotNet.VDA5050.InstantAction.Action;

// The layout is looked up later by the same name, version and level. Station B has no Theta,
// unlike A, so arriving at B sets no heading of its own.
var layoutManager = new LayoutManager();
var factory = layoutManager.AddLayout("Factory", "1.0", "1F");
factory.Nodes.AddRange([new Node { NodeName = "N1", X = 0, Y = 0 }, new Node { NodeName = "N2", X = 3000, Y = 0 }, new Node { NodeName = "N3", X = 3000, Y = 2000 }]);
factory.Stations.AddRange([new Station { StationId = "ST-A", StationName = "A", X = 1000, Y = 500, Theta = 90 }, new Station { StationId = "ST-B", StationName = "B", X = 2000, Y = 1500 }]);
factory.Actions["Beep"] = new VdaAction { ActionType = "beep", ActionId = "beep-1" };
var robotManager = new RobotManager();
// The two robots share model "AMR-100" and layout "Factory"/"1.0"/"1F", so both match the search
// on layout and model. R2 is the charging one, so the filter below that requires !IsCharging
// leaves only R1.
robotManager.AddRobot("R1", "로봇 1", "AMR-100", factory, new RobotState(true, 48.5, [], false, 0, 0, 0));
robotManager.AddRobot("R2", "로봇 2", "AMR-100", factory, new RobotState(true, 44.0, [], true, 0, 0, 0));

// From here on the code uses only the interfaces. The concrete managers above serve only to set up
// the example data.
IRobotManager robots = robotManager;
ILayoutManager layouts = layoutManager;

// The filter is passed as an expression over RobotState. found.First() on the next line throws if
// no robot matches.
var found = await robots.SearchRobots("Factory", "1.0", "1F", "AMR-100", s => s.IsReady && !s.IsCharging);
Console.WriteLine($"찾은 로봇: {string.Join(", ", found)}");
var robot = await robots.GetRobotById(found.First());

// Each step awaits the robot's command, then reads the robot's state and last order status again
// and prints them. The same captured robot is used for every step.
async Task Step(string step, Task<RobotResult> run)
{
    var result = await run;
    var loads = (await robots.GetRobotState(robot.RobotId)).Loads.Length;
    Console.WriteLine($"{step}: {result.IsSuccess} {result.Message} -> {await robots.GetRobotOrderStatus(robot.RobotId)}, 짐 {loads}개");
}

// Stations are chosen by StationName ("A"), not by StationId ("ST-A").
await Step("A에서 픽", robot.MoveToStation("A", StationAction.Pick, CancellationToken.None));
await Step("B에서 드롭", robot.MoveToStation("B", StationAction.Drop, CancellationToken.None));
await Step("N2로 이동", robot.MoveToNode("N2", CancellationToken.None));
await Step("N3로 180도 이동", robot.MoveToNode("N3", 180, CancellationToken.None));
await Step("액션 Beep", robot.Execute(await layouts.GetAction("Factory", "1.0", "1F", "Beep", robot.RobotId), CancellationToken.None));
// The abort is printed on its own because it returns no RobotResult.
await robot.AbortMovement();
Console.WriteLine($"정지: {await robots.GetRobotOrderStatus(robot.RobotId)}");
// An unknown station comes back as a failed RobotResult with a message. No exception is thrown, so
// the example runs on to the final state.
await Step("없는 스테이션 Z", robot.MoveToStation("Z", StationAction.None, CancellationToken.None));

var state = await robots.GetRobotState(robot.RobotId);
Console.WriteLine($"최종 상태: 준비 {state.IsReady}, 충전 {state.IsCharging}, {state.Voltage}V, ({state.X}, {state.Y}, {state.Theta}), 짐 [{string.Join(", ", state.Loads.Select(l => l.LoadId))}]");
