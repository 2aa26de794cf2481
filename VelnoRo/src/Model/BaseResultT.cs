namespace VelnoRo.Model
{
    /// <summary>
    /// 服务端返回结果，Data 为一个对象
    /// </summary>
    public class BaseResult<T>
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }

        public int? DataCount { get; set; }
    }
}
