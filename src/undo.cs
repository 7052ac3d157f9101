using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// One undo step of the ladder editor: the cells as they were before an edit, and/or lines
    /// inserted (removed == null, count lines at line) or deleted (removed holds them) at line.
    /// frmLD.undolist holds the steps; frmLD.Undo takes back the last one.
    /// </summary>
    public class undo
    {
        /// <summary>行, 列, 変更前のパラメータ</summary>
        public List<Tuple<int, int, block_parm>> blocks = new List<Tuple<int, int, block_parm>>();
        public int line = -1;
        public int count;
        public List<lien_parmeter> removed;

        /// <summary>
        /// 1ブロックの変更前を記録
        /// </summary>
        public static void Add_undo(CBlock block, List<undo> undolist)
        {
            Add_undo(new List<CBlock> { block }, undolist);
        }

        /// <summary>
        /// 複数ブロックの変更前を1つの手順として記録
        /// </summary>
        public static void Add_undo(List<CBlock> blocks, List<undo> undolist)
        {
            undo u = new undo();
            foreach (CBlock b in blocks)
            {
                u.blocks.Add(Tuple.Create(b.Row, b.Colum, CBlock.Copy_Param(b.parm, new block_parm())));
            }
            Add_undo(u, undolist);
        }

        /// <summary>
        /// 手順を積んでUndoボタンを有効にする
        /// </summary>
        public static void Add_undo(undo u, List<undo> undolist)
        {
            undolist.Add(u);
            if (Program.App != null)
            {
                Program.App.UndotoolStripButton.Enabled = true;
            }
        }
    }
}
