namespace WMS
{
    /// <summary>
    /// ComboBox绑定数据源实体
    /// </summary>
    public class KeyValueModel
    {
        /// <summary>
        /// 属性 
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// This keeps the type creatable by ToList&lt;T&gt;, which calls CreateInstance&lt;T&gt;.
        /// </summary>
        public KeyValueModel()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">属性</param>
        /// <param name="value">属性值</param>
        public KeyValueModel(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
