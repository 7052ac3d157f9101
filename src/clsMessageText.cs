/*
 * Holds fixed user-facing message strings as static read-only fields.
 */
namespace LDProgrammer
{
    static class clsMessageText
    {
        static readonly string New_Project = "新規プロジェクトの作成を行います。";

        public static readonly string 未選択エラー = "IPアドレスを選択して下さい";
    }
}
