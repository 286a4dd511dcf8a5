// 스탠드인: 플릿 관리자 서버의 로봇 관리와 지휘를 메모리 안에서 대신합니다. 로봇은 명령을 받는 즉시 끝냅니다.
using System.Linq.Expressions;
using RobotNet.VDA5050.State;
using RobotNet10.FleetManager.Script;
using VdaAction = RobotNet.VDA5050.InstantAction.Action;

namespace RobotNet10.FleetManager;

/// <summary>
/// 한 레이아웃 안의 메모리 로봇
/// </summary>
public class Robot(string robotId, string name, Guid modelId, Layout layout, RobotState state) : IRobot
{
    public string RobotId => robotId;
    public string Name => name;
    public Guid ModelId => modelId;
    public Guid? MapId => layout.MapId;
    public RobotState State { get; private set; } = state;

    /// <summary>로봇이 있는 레이아웃</summary>
    public Layout Layout => layout;

    /// <summary>마지막 작업의 진행 상태</summary>
    public RobotOrderStatus OrderStatus { get; private set; } = RobotOrderStatus.Empty;

    public Task<RobotResult> MoveToNode(string nodeName, CancellationToken cancellationToken) =>
        MoveToNode(nodeName, State.Theta, cancellationToken);

    public Task<RobotResult> MoveToNode(string nodeName, double lastAngle, CancellationToken cancellationToken)
    {
        var node = layout.Nodes.Find(n => n.NodeName == nodeName);
        return Finish(node is null ? null : State with { X = node.X, Y = node.Y, Theta = lastAngle }, $"노드 {nodeName}");
    }

    public Task<RobotResult> MoveToStation(string nodeName, StationAction action, CancellationToken cancellationToken)
    {
        var station = layout.Stations.Find(s => s.StationName == nodeName);
        return Finish(station is null ? null : State with
        {
            X = station.X,
            Y = station.Y,
            Theta = station.Theta ?? State.Theta,
            Loads = action switch
            {
                StationAction.Pick => [.. State.Loads, new Load { LoadId = station.StationId }],
                StationAction.Drop => [.. State.Loads.SkipLast(1)],
                _ => State.Loads,
            },
        }, $"스테이션 {nodeName}");
    }

    private Task<RobotResult> Finish(RobotState? next, string target)
    {
        State = next ?? State;
        OrderStatus = next is null ? RobotOrderStatus.IsError : RobotOrderStatus.IsCompleted;
        return Task.FromResult(new RobotResult(next is not null, next is null ? $"{target}을(를) 찾을 수 없습니다." : $"{target}에 도착했습니다."));
    }

    public Task AbortMovement()
    {
        OrderStatus = RobotOrderStatus.IsCanceled;
        return Task.CompletedTask;
    }

    public Task<RobotResult> Execute(VdaAction action, CancellationToken cancellationToken) =>
        Task.FromResult(new RobotResult(true, $"액션 {action.ActionType}({action.ActionId})을(를) 실행했습니다."));
}

/// <summary>
/// 메모리 안의 로봇 관리자
/// </summary>
public class RobotManager : IRobotManager
{
    private readonly Dictionary<string, Robot> robots = [];
    private readonly Dictionary<string, Guid> models = [];

    /// <summary>지정된 모델의 로봇을 레이아웃에 추가합니다.</summary>
    public Robot AddRobot(string robotId, string name, string model, Layout layout, RobotState state)
    {
        if (!models.TryGetValue(model, out var modelId)) models[model] = modelId = Guid.NewGuid();
        return robots[robotId] = new Robot(robotId, name, modelId, layout, state);
    }

    public Task<IRobot> GetRobotById(string robotId) => Task.FromResult<IRobot>(robots[robotId]);

    public Task<RobotState> GetRobotState(string robotId) => Task.FromResult(robots[robotId].State);

    public Task<IEnumerable<string>> SearchRobots(string layout, string version, string level, string model) =>
        SearchRobots(layout, version, level, model, _ => true);

    public Task<IEnumerable<string>> SearchRobots(string layout, string version, string level, string model, Expression<Func<RobotState, bool>> expr)
    {
        var matches = expr.Compile();
        var modelId = models.GetValueOrDefault(model);
        return Task.FromResult<IEnumerable<string>>([.. robots.Values
            .Where(r => r.ModelId == modelId && r.Layout.Is(layout, version, level) && matches(r.State))
            .Select(r => r.RobotId)]);
    }

    public Task<RobotOrderStatus> GetRobotOrderStatus(string robotId) => Task.FromResult(robots[robotId].OrderStatus);
}
