using System.Threading.Tasks;
using RobotNet.VDA5050.InstantAction;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 레이아웃, 노드, 스테이션 및 액션 관리 인터페이스
/// </summary>
public interface ILayoutManager
{
    /// <summary>
    /// 지정된 이름으로 스테이션 정보를 가져옵니다.
    /// </summary>
    /// <param name="layout">맵 이름</param>
    /// <param name="version">버전</param>
    /// <param name="level">레벨</param>
    /// <param name="name">스테이션 이름</param>
    /// <returns>스테이션 인터페이스 비동기 작업</returns>
    Task<IStation> GetStation(string layout, string version, string level, string name);

    /// <summary>
    /// 지정된 이름으로 노드 정보를 가져옵니다.
    /// </summary>
    /// <param name="layout">맵 이름</param>
    /// <param name="version">버전</param>
    /// <param name="level">레벨</param>
    /// <param name="name">노드 이름</param>
    /// <returns>노드 인터페이스 비동기 작업</returns>
    Task<INode> GetNode(string layout, string version, string level, string name);

    /// <summary>
    /// 지정된 로봇에서 수행할 액션 정보를 가져옵니다.
    /// </summary>
    /// <param name="layout">맵 이름</param>
    /// <param name="version">버전</param>
    /// <param name="level">레벨</param>
    /// <param name="name">액션 이름</param>
    /// <param name="robotId">로봇 ID</param>
    /// <returns>수행할 액션 객체 비동기 작업</returns>
    Task<Action> GetAction(string layout, string version, string level, string name, string robotId);
}
