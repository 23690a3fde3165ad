using System.Drawing;

namespace ElsaFen.Common.Image
{
    /// <summary>
    /// 文字样式
    /// </summary>
    public class StrokeInfo
    {
        /// <summary>
        /// 输出文字
        /// </summary>
        public string Text;
        /// <summary>
        /// 文字字体
        /// </summary>
        public Font TextFont
        {
            get { return m_font; }
            set { m_font = value; }
        }

        /// <summary>
        /// SetStroke ignores this 15 size and computes its own from the picture size.
        /// </summary>
        private Font m_font= new Font("宋体", 15);
        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color FontColor=Color.Red;
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor=Color.DarkRed;
        /// <summary>
        /// 字体描边大小
        /// </summary>
        public float BorderSize=1f;

    }
}
