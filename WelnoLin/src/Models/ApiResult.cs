namespace WelnoLin.Models
{
    /// <summary>
    /// Generic envelope of API responses: the payload is in Data, and a failure is reported through
    /// IsError, Msg and ErrorCode.
    /// </summary>
    class ApiResult<T>
    {
        public T Data { get; set; }

        public object Extra { get; set; }

        public bool IsError { get; set; }

        public string Msg { get; set; }

        public int ErrorCode { get; set; }
    }
}
