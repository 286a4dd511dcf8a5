// 스탠드인: 플릿 관리자 서버의 레이아웃 관리를 메모리 안에서 대신합니다. 실제 서버가 아닙니다.
using RobotNet10.FleetManager.Script;
using VdaAction = RobotNet.VDA5050.InstantAction.Action;

namespace RobotNet10.FleetManager;

/// <summary>
/// 레이아웃의 노드
/// </summary>
public class Node : INode
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid MapId { get; set; }
    public string NodeId { get; set; } = "";
    public string NodeName { get; set; } = "";
    public string NodeDescription { get; set; } = "";
    public double X { get; set; }
    public double Y { get; set; }
}

/// <summary>
/// 레이아웃의 스테이션
/// </summary>
public class Station : IStation
{
    public Guid Id { get; init; } = Guid.NewGuid();
    public Guid MapId { get; init; }
    public Guid[] NodeId { get; init; } = [];
    public string StationId { get; init; } = "";
    public string StationName { get; init; } = "";
    public string StationDescription { get; init; } = "";
    public double? StationHeight { get; init; }
    public double X { get; init; }
    public double Y { get; init; }
    public double? Theta { get; init; }
}

/// <summary>
/// 맵 이름, 버전, 레벨로 구분되는 레이아웃 하나의 노드, 스테이션, 액션
/// </summary>
public class Layout(string name, string version, string level)
{
    /// <summary>맵 ID</summary>
    public Guid MapId { get; } = Guid.NewGuid();

    /// <summary>노드 목록</summary>
    public List<Node> Nodes { get; } = [];

    /// <summary>스테이션 목록</summary>
    public List<Station> Stations { get; } = [];

    /// <summary>이름별 VDA5050 액션</summary>
    public Dictionary<string, VdaAction> Actions { get; } = [];

    /// <summary>맵 이름, 버전, 레벨이 이 레이아웃과 같은지 확인합니다.</summary>
    public bool Is(string layout, string layoutVersion, string layoutLevel) => (name, version, level) == (layout, layoutVersion, layoutLevel);
}

/// <summary>
/// 메모리 안의 레이아웃 관리자
/// </summary>
public class LayoutManager : ILayoutManager
{
    private readonly List<Layout> layouts = [];

    /// <summary>새 레이아웃을 추가합니다.</summary>
    public Layout AddLayout(string layout, string version, string level)
    {
        layouts.Add(new Layout(layout, version, level));
        return layouts[^1];
    }

    private Layout Find(string layout, string version, string level) =>
        layouts.Find(l => l.Is(layout, version, level)) ?? throw new KeyNotFoundException($"레이아웃 {layout}/{version}/{level}이(가) 없습니다.");

    public Task<IStation> GetStation(string layout, string version, string level, string name) =>
        Task.FromResult<IStation>(Find(layout, version, level).Stations.Single(s => s.StationName == name));

    public Task<INode> GetNode(string layout, string version, string level, string name) =>
        Task.FromResult<INode>(Find(layout, version, level).Nodes.Single(n => n.NodeName == name));

    public Task<VdaAction> GetAction(string layout, string version, string level, string name, string robotId) =>
        Task.FromResult(Find(layout, version, level).Actions[name]);
}
