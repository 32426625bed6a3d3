/*
 * Declares plain data holders for a chart drawn with System.Drawing: a set of axis interval
 * parameters, a choice of how curves are drawn, and one large bag of layout, tick, grid, colour
 * and font settings. None of these types has behaviour, and every field is public and mutable, so
 * the code that fills and reads them decides their meaning and the order they are set in. All
 * three are value types, so assigning or passing one copies its fields. A default instance holds
 * zeros, false, null text and fonts, and empty colours.
 */
using System.Drawing;
using Point = System.Drawing.Point;
using System.Management;

namespace LineAduster
{
    /// <summary>
    /// Holds one axis's interval results. Its six Way2 fields match, name for name without the axis
    /// letter, the Way2_x and Way2_y groups of pictureBoxProperty. The remaining fields carry
    /// inputs for other interval methods.
    /// </summary>
    public struct AxisInterPara
    {
        public double Way2_firstHalfInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_Interal;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_InteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量
        public double Way2_firstHalfminererInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_minererInteral;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_minererInteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量
        public int nBigInterval;//匹距退化方法中大刻度间距数量
        public int nTotalSmallInterval;//匹距退化方法中大刻度间距中含小刻度的间距数量
        public double minmax;//用来临时存储作图区域最大值，用于匹距退化方法
        public double newmin;//遗传算法输入参数
        public double newmax;//遗传算法输入参数
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2, so an unset DrawLineType field or a default
    /// instance is Line.
    /// </summary>
    public enum DrawLineType
    {
        Line, Bezier, Spline
    }

    /// <summary>
    /// Copying this struct copies every Color and number, but the two Font fields are references. A
    /// copy therefore still points at the same Font objects, and disposing one through any copy
    /// affects all of them.
    /// </summary>
    public struct pictureBoxProperty
    {
        public double XAxisTitleMargin;     //X坐标轴与X坐标轴标题间距
        public double YAxisTitleMargin;     //Y坐标轴与Y坐标轴标题间距
        public string strXAxisTitle;        //X坐标轴标题
        public string strYAxisTitle;        //Y坐标轴标题
        public Font fntXAxisTitle;          //X坐标轴标题字体
        public Font fntYAxisTitle;          //Y坐标轴标题字体

        public double gridLeft;             //绘图区域左边界（在界面上显示的边界）
        public double gridRight;            //绘图区域右边界（在界面上显示的边界）
        public double gridTop;              //绘图区域上边界
        public double gridBottom;           //绘图区域下边界

        public double gridLeftBaseline;     //绘图区域左边界（理论上应该小于y坐标轴最小值的<=边界）
        public double gridRightBaseline;    //绘图区域右边界（理论上应该大于y坐标轴最大值的>=边界）
        public double gridTopBaseline;      //绘图区域上边界
        public double gridBottomBaseline;   //绘图区域下边界

        public double gridXValuemin;         //绘图区域X轴最小值
        public double gridYValuemin;         //绘图区域Y轴最小值
        public double gridXValuemax;         //绘图区域X轴最大值
        public double gridYValuemax;         //绘图区域Y轴最大值

        /// <summary>
        /// These three widths are float, the type System.Drawing pens use for width, while the tick
        /// thickness and length below are double.
        /// </summary>
        public float gridLineThick;         //绘图区网格线粗细
        public float minererGridLineThick;  //绘图区及次网络线细
        public float axisLineThick;         //绘图区坐标轴粗细

        public bool bShowMajorGrid;         //是否显示主网格
        public bool bShowMinererGrid;       //是否显示次网格

        public double axisXTick;            //X轴刻度起始值
        public double axisYTick;            //Y轴刻度起始值
        public double axisTickThick;        //刻度线粗细
        public double axisTickLongth;       //刻度线长度
        public double tickIntervalX;        //X轴刻度值间隔（主）
        public double tickIntervalY;        //Y轴刻度值间隔（主）
        public int tickXIntervalNumber;     //X轴刻度个数（主）
        public int tickYIntervalNumber;     //Y轴刻度个数（主）

        public bool bXTickIsSci;            //x轴刻度值是否使用科学计数法表达
        public bool bYTickIsSci;            //y轴刻度值是否使用科学计数法表达
        public int xTickSciJudge;           //x轴刻度科学计数法判断依据（绝对值非零最小刻度值）
        public int yTickSciJudge;           //y轴刻度科学计数法判断依据（绝对值非零最小刻度值）
        public int xTickZoomJudge;          //x轴刻度绝对值除以10的整数次幂(写出科学计数法形式)
        public int yTickZoomJudge;          //y轴刻度绝对值除以10的整数次幂(写出科学计数法形式)

        public double minererTickIntervalX; //X轴刻度值间隔（次）
        public double minererTickIntervalY; //Y轴刻度值间隔（次）
        public int minererTickXIntervalNumber;//X轴刻度个数（次）
        public int minererTickYIntervalNumber;//Y轴刻度个数（次）
        public double tickxSpacing;         //X轴刻度标签文字与标注区之间距离（有修改）
        public double tickySpacing;         //y轴刻度标签文字与标注区之间距离（有修改）
        public double tickxFontsize;        //X轴刻度整体字号（有修改）
        public double tickyFontsize;        //Y轴刻度整体字号（有修改）
        public string strtickxFontName;     //X轴刻度整体字体（有修改）
        public string strtickyFontName;     //Y轴刻度整体字体（有修改）
        public Color tickXColor;            //X轴标注颜色
        public Color tickYColor;            //Y轴标注颜色

        public Color backColor;             //作图区背景颜色（有修改）
        public Color gridColor;             //主网格线颜色（有修改）
        public Color minererGridColor;      //次网格线颜色（有修改）
        public Color axisColor;             //坐标轴颜色（有修改）

        public Color pointLineColor;        //数据线颜色（有修改）
        public float pointLineThick;        //数据线宽度（有修改）

        public int contrlPointWidth;        //矩形控制点的宽度（固定）
        public int contrlPointHeight;       //矩形控制点的长度（固定）
        public Color contrlPointColor;      //矩形控制点的颜色（有修改）
        public double kMouseWheelZoom;      //鼠标滚轮的放缩比例（有新增）
        /// <summary>
        /// The x and y groups repeat the same six Way2 fields per axis, so code that updates one
        /// axis must write that axis's own prefixed group.
        /// </summary>
        public double Way2_x_firstHalfInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_x_Interal;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_x_InteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量
        public double Way2_x_firstHalfminererInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_x_minererInteral;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_x_minererInteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量
        public double Way2_y_firstHalfInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_y_Interal;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_y_InteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量
        public double Way2_y_firstHalfminererInteral;//拟合式减少间隔方法1对应的实际无刻度值部分的间隔
        public double Way2_y_minererInteral;//拟合式减少间隔方法1对应的实际刻度值的后半部分
        public int Way2_y_minererInteralNumber;//拟合式减少间隔方法1对应的实际刻度值后半部分的数量，2、1之和即为实际刻度值的数量

    }
}
