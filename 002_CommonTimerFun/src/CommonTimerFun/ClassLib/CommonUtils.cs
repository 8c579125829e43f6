/*
 * Maps each ReasultCode to display text made of a three-digit numeric code, a semicolon, and a
 * message passed through TransCtr.Translate. The part before the semicolon is the number and the
 * rest is the translated message.
 */
namespace CommonTimerFun.ClassLib
{
    /// <summary>
    /// 类和扩展功能提供了对于错误代码帮助类;
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// Translate is called anew on every call, and nothing is cached here.
        /// </summary>
        public static string GetEnumDesc(ReasultCode en)
        {
            string str = "";
            switch (en)
            {
                case ReasultCode.PGRNoRes:
                    {
                        str = "001;" + TransCtr.Translate("No Response(Programmer)");
                        break;
                    }
                case ReasultCode.DriNoRes:
                    {
                        str = "002;"+TransCtr.Translate("No Response(Driver)");

                        break;
                    }
                case ReasultCode.PGRErrRes:
                    {
                        str = "101;" + TransCtr.Translate("Response error(Programmer)");
                        break;
                    }
                case ReasultCode.DriErrRes:
                    {
                        str = "102;" + TransCtr.Translate("Response error(Driver)");
                        break;
                    }
                case ReasultCode.ProdMatErr:
                    {
                        str = "201;"+TransCtr.Translate("Data is error(Product)");
                        break;
                    }
                case ReasultCode.SerValErr:
                    {
                        str = "202;" + TransCtr.Translate("Series validation error!");
                        break;
                    }
                case ReasultCode.ModValErr:
                    {
                        str = "203;"+TransCtr.Translate("Model validation error!");
                        break;
                    }
                case ReasultCode.SerRNoFind:
                    {
                        // This shares prefix 202 with SerValErr, and ModRNoFind below shares 203
                        // with ModValErr, so the number alone does not tell these cases apart.
                        str = "202;"+TransCtr.Translate("The series does not find!");
                        break;
                    }
                case ReasultCode.ModRNoFind:
                    {
                        str = "203;"+TransCtr.Translate("The Model does not find!");
                        break;
                    }
                case ReasultCode.OtherError:
                    {
                        str = "255;"+TransCtr.Translate("Exception Error");
                        break;
                    }
                // Any value without its own case, including an undefined integer cast to
                // ReasultCode, gets the same text as DriNoRes.
                default:
                    {
                        str = "002;" + TransCtr.Translate("No Response(Driver)");
                        break;
                    }
            }
            return str;
        }
    }
}
