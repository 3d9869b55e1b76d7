namespace Zalvovik.PelmeRia.DataCollection.ISGBXService
{
    /// <summary>
    /// 用户服务接口（工伤生育保险）
    /// </summary>
    public interface IUserService
    {
    }
}
