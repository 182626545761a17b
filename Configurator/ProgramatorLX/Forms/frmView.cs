/*
 * Shows a device memory image as a scrollable hex grid with an optional ASCII column, and labels
 * byte ranges so that hovering a byte shows which header field, parameter table entry, parameter
 * or data block it belongs to. The constructor lays out one cell per byte and renders addresses,
 * bytes and characters into a bitmap. It then assigns each byte to an inner (level 0) and an outer
 * (level 1) group through SetGroup, using the table bounds from the device header, and draws every
 * group border into that bitmap. Paint blits the bitmap at the scroll offset and redraws only the
 * hovered groups on top. MouseMove hit-tests the cell under the cursor, swaps highlight borders
 * directly on the panel, and fills the side labels from the descriptions SetGroup precomputed.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Configurator.Logic;
using Configurator.Logic.Common;
using Configurator.Logic.Device;


namespace ProgramatorLX.Forms {
    public partial class frmView : Form {

        /// <summary>
        /// Pixel size of one hex cell, plus the extra gap inserted after every 8 columns.
        /// </summary>
        static int  BOX_WIDTH = 18   ;
        static int  BOX_HEIGHT = 16 ;
        static int  BOX_SPACE = 4;

        /// <summary>
        /// Per-character advance and 8-column gap in the ASCII column.
        /// </summary>
        static int  CHR_WIDTH = 7;
        static int  CHR_SPACE = 2;

        /// <summary>
        /// Bytes per row; SetGroup also uses it to decide which cells of a group get top and bottom
        /// edges.
        /// </summary>
        static int  COLS = 32;
        static string nl = Environment.NewLine;

        /// <summary>
        /// Hover state: the cell index under the cursor and its level 0 and level 1 group ids, each
        /// -1 when there is none. MemArea_MouseMove updates them and DrawBorders reads them on
        /// every repaint to rebuild the highlight.
        /// </summary>
        private int over = -1;
        private int group0 = -1;
        private int group1 = -1;

        /// <summary>
        /// x of the row address text, x of the first hex cell, and y of the first row, all in
        /// bitmap coordinates.
        /// </summary>
        private int xAddr = 8;
        private int x0 = 40;
        private int y0 = 8;

        private Memory.Device device;

        private byte[] Mem;
        /// <summary>
        /// One Area per byte of Mem, at the same index; holds the cell's unscrolled rectangle and
        /// its group membership.
        /// </summary>
        private Area[] Boxes;
        /// <summary>
        /// Maps a group id to its name, type and precomputed display text; ids come from the
        /// running counter passed to SetGroup.
        /// </summary>
        private Dictionary<int, ParamsDesc> groupDef;

        private int MemSize;
        private bool result;

        /// <summary>
        /// Static rendering of the whole grid with inactive borders; it is painted at the scroll
        /// offset, so only hover overlays are drawn live.
        /// </summary>
        private Bitmap MemImg;
        private Graphics graphics;
        
        private SolidBrush drawBrush;
        private Font drawFont;
        private Font drawFontMark;
        private StringFormat drawFormat;
        private Pen drawPenBack;
        private Pen drawPenOver;
        private Pen drawPenGroup1Back;
        private Pen drawPenGroup1;
        private Brush drawBrushBack;
        private Brush drawBrushSel;
        private Random rnd;
        /// <summary>
        /// Panel widths for hex-only and for hex plus ASCII, computed in the constructor and
        /// applied by SetMemAreaWidth.
        /// </summary>
        private int memAreaWidthHex;
        private int memAreaWidthAscii;

        /// <summary>
        /// Byte size of one element for each type code, filled by InitParamLength.
        /// </summary>
        private Dictionary<int, int> pLength;

        /// <summary>
        /// Type codes that continue after those used with Memory.ParamType; 12 names an 8-byte
        /// pair, and the following members take 13, 14 and 15, matching the case labels in
        /// ParamDisplay.
        /// </summary>
        public enum ParamTypeExt : int
        {
            DDWORD = 12,
            PTR,
            SIZE,
            DATA
        }

        /// <summary>
        /// Codes 3 to 8 double from 8 up to 256 bytes. DATA maps to 0 because data blocks are sized
        /// from their own header, so it must never serve as a loop stride; the table walk in the
        /// constructor only looks up codes 0 to 10.
        /// </summary>
        private void InitParamLength()
        {
            pLength = new Dictionary<int, int>()
                    {
                        { 0, 1 },
                        { 1, 2 },
                        { 2, 4 },
                        { 3, 8 },
                        { 4, 16 },
                        { 5, 32 },
                        { 6, 64 },
                        { 7, 128 },
                        { 8, 256 },
                        { 9, 4 },
                        { 10, 4 },
                        { (int)ParamTypeExt.DDWORD, 8 },
                        { (int)ParamTypeExt.PTR, 4 },
                        { (int)ParamTypeExt.SIZE, 4 },
                        { (int)ParamTypeExt.DATA, 0 }
                    };
        }

        public frmView(Memory.Device device, byte[] memoryMap)
        {
            InitializeComponent();
            Text = "Memory";
            this.device = device;
            Mem = memoryMap;
            // The header supplies table[i].begin and table[i].end for the 11 parameter types
            // walked below.
            Configurator.Logic.Device.Memory.s_config_header header = device.Memory.GetRealHeader();
            MemSize = Mem.Length;

            // Boxes must be filled before SetGroup or DrawCellGroupBorders run, since both index
            // it by byte offset.
            Boxes = new Area[MemSize];
            InitParamLength();

            groupDef = new Dictionary<int, ParamsDesc>();

            graphics = MemArea.CreateGraphics();

            drawBrush = new SolidBrush(Color.Black);
            drawFont = new Font("Arial", 8);
            drawFontMark = new Font("Arial", 8, FontStyle.Bold);
            drawFormat = new StringFormat();

            drawPenBack = new Pen(Color.White);
            drawPenOver = new Pen(Color.Black);

            drawPenGroup1Back = new Pen(Color.Green);
            drawPenGroup1 = new Pen(Color.Black);

            drawBrushBack = new SolidBrush(Color.White);
            drawBrushSel = new SolidBrush(Color.LavenderBlush);

            rnd = new Random();

            int x = 0;
            int y = 0;

            int x1l = 0;
            int y1l = 0;

            int x2l = 0;

            int bmpWidth = 0;
            int bmpWidthChar = 0;

            // This first pass only measures. With 32 columns a full row ends at x1l = 31*18 + 3*4
            // = 570 and x2l = 31*7 + 3*2 = 223, which gives bmpWidth 630 after the margins below.
            for (int i = 0; i < MemSize; i++)
            {
                x++;
                x1l += BOX_WIDTH;
                x2l += CHR_WIDTH;
                if (x >= COLS) { x = 0; x1l = 0; x2l = 0; y += BOX_HEIGHT; }
                else if (x % 8 == 0)
                {
                    x1l += BOX_SPACE;
                    x2l += CHR_SPACE;
                }
                if (x1l > bmpWidth) bmpWidth = x1l;
                if (x2l > bmpWidthChar) bmpWidthChar = x2l;
            }

            // y holds the row offset reached after the last byte; adding y0 and one box height
            // covers it with a 2 px margin.
            int bmpHeight = y0 + y + BOX_HEIGHT + 2;
            bmpWidth += x0 + BOX_WIDTH + 2;

            // memAreaWidthHex equals hx (bmpWidth + 24), where the ASCII column starts, so in hex
            // mode the panel ends exactly where the characters begin and they are clipped. For a
            // full row this is 654, versus 909 with ASCII.
            memAreaWidthHex = bmpWidth + 24;
            memAreaWidthAscii = bmpWidth + 16 + bmpWidthChar + 40;
            SetMemAreaWidth();


            // Wide enough for the hex grid, a gap and the ASCII column; it is filled once here and
            // never redrawn.
            MemImg = new Bitmap(bmpWidth + 20 + bmpWidthChar + 16, bmpHeight, PixelFormat.Format32bppArgb);
            Graphics imgGraphics = Graphics.FromImage(MemImg);
            imgGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            imgGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            int hx = bmpWidth + 24;


            // The second pass repeats the first pass's stepping so each rectangle matches the
            // measured width; x1l and x2l are reused here as pixel cursors.
            x1l = x0;
            x2l = hx;
            y1l = y0;
            x = 0;

            for (int i = 0; i < MemSize; i++)
            {

                if (i % COLS == 0)
                {
                    // The row address is printed as 4 hex digits at the start of each 32-byte row,
                    // e.g. 0020 for the second row.
                    imgGraphics.DrawString(i.ToString("X4"), drawFont, drawBrush, xAddr, y1l + 2, drawFormat);
                }

                Boxes[i] = new Area();
                Rectangle rec1 = new Rectangle(x1l, y1l, BOX_WIDTH, BOX_HEIGHT);
                // rec is stored in bitmap coordinates; drawing subtracts VerticalScroll.Value, and
                // hit-testing adds it to the mouse position.
                Boxes[i].rec = rec1;

                string n = Mem[i].ToString("X2");

                imgGraphics.DrawString(n, drawFont, drawBrush, rec1.X + 2, rec1.Y + 2, drawFormat);

                // Only bytes 32 to 127 are printed as themselves; control codes and high bytes
                // appear as '.'.
                char c = (char)Mem[i];
                if (c < 32 || Mem[i] >= 128) c = '.';

                string cs = c.ToString();
                imgGraphics.DrawString(cs, drawFont, drawBrush, x2l + 2, rec1.Y + 2, drawFormat);

                x++;
                x1l += BOX_WIDTH;
                x2l += CHR_WIDTH;

                if (x >= COLS)
                {
                    x = 0;
                    x1l = x0;
                    x2l = hx;
                    y1l += BOX_HEIGHT;
                }
                else if (x % 8 == 0)
                {
                    x1l += BOX_SPACE;
                    x2l += CHR_SPACE;

                    // The 8th cell of each block (column 7, 15 or 23) widens its right edge by the
                    // gap, so hovering over the gap still hits that cell and borders run across
                    // it.
                    Boxes[i].spaceR = BOX_SPACE;
                }

                // Only levels 0 and 1 get GroupCell objects; this replaces the array built by the
                // Area constructor.
                Boxes[i].groups = new GroupCell[3];
                Boxes[i].groups[0] = new GroupCell();
                Boxes[i].groups[1] = new GroupCell();
            }

            // Running group id: each SetGroup call takes the current value and increments it, so
            // ids follow call order and key groupDef.
            int group = 0;

            // Fixed header of four 4-byte fields at offsets 0 to 15, shown as Int (type 2) or PTR
            // (type 13); bytes 16 to 19 get no group.
            SetGroup(0, ref group, 0, 4, 2, "CRC");
            SetGroup(0, ref group, 4, 4, 2, "Version");
            SetGroup(0, ref group, 8, 4, 13, "POOL PTR");
            SetGroup(0, ref group, 12, 4, 13, "END PTR");

            // Same offsets as the POOL PTR and END PTR fields; these values bound the pool checks
            // for DTA entries below.
            var pool_ptr = Configurator.Logic.Common.Functions.getBEUint(Mem, 8);
            var mem_end_ptr = Configurator.Logic.Common.Functions.getBEUint(Mem, 12);
            
            // The parameter table holds 11 entries of 8 bytes from offset 20 (20 + 11*8 = 108),
            // one per parameter type.
            SetGroup(1, ref group, 20, 88, -1, "Param Table");
            
            string tabInfo = "";

            for (int i = 0; i < 11; i++)
            {
                // Entry i sits at 20 + i*8 and is shown as a DDWORD pair; pLength[i] is passed as
                // extra so ParamDisplay can divide the range length by the element size.
                x1l = 20 + i * 8;
                x = 8;
                SetGroup(0, ref group, x1l, x, 12, ((Configurator.Logic.Device.Memory.ParamType)i).ToString() + " Range", pLength[i]);

                // Section bounds come from the device header, not from the bytes at the entry; x
                // becomes the section length in bytes.
                x2l = (int)header.table[i].begin;
                x = (int)header.table[i].end - x2l;

                string gn = ((Configurator.Logic.Device.Memory.ParamType)i).ToString();
                SetGroup(1, ref group, x2l, x, -1, gn);
                // The element count uses integer division, e.g. a 40-byte Short section gives 20.
                tabInfo += ((Configurator.Logic.Device.Memory.ParamType)i).ToString() + " : " + (x / pLength[i]).ToString() + nl;

                int z = 0;
                int j = 0;
                int li = pLength[i];
                // Splits the section into consecutive li-byte elements, each its own level 0 group
                // named by its index j; an end below begin gives no elements.
                while (z < x)
                {
                    SetGroup(0, ref group, x2l + z, li, i, j.ToString());

                    if (i == 9)
                    {
                        //DTA param
                        var pp = Configurator.Logic.Common.Functions.getBEInt(Mem, x2l + z);
                        // The pointer is followed only if it lies inside the pool with room for
                        // the 8-byte block header before the end pointer.
                        if ( pp >= pool_ptr && pp <= mem_end_ptr - 8)
                        {                            
                            var l = Configurator.Logic.Common.Functions.getBEInt(Mem, pp);
                            var l1 = Configurator.Logic.Common.Functions.getBEInt(Mem, pp + 4);
                            // The block header holds the allocated size l, then the used length
                            // l1. It is marked only if l covers l1 and the block stays within
                            // mem_end_ptr. Example: l = 16, l1 = 10 gives an 8-byte header, 10
                            // Data bytes, 6 unused bytes and a 24-byte outer group.
                            if (l >= l1 && pp + l <= mem_end_ptr)
                            {
                                SetGroup(0, ref group, pp, 4, (int)ParamTypeExt.SIZE, "Allocated");
                                SetGroup(0, ref group, pp + 4, 4, (int)ParamTypeExt.SIZE, "Length");
                                
                                SetGroup(0, ref group, pp + 8, l1, (int)ParamTypeExt.DATA, "Data");
                                if ( l > l1 ) SetGroup(0, ref group, pp + 8 + l1, l - l1, (int)ParamTypeExt.DATA, "Allocated unused");
                                
                                // The outer DTA group replaces any level 1 membership these bytes
                                // had, since later SetGroup calls win on overlapping cells.
                                SetGroup(1, ref group, pp, 8 + l, -1, "DTA " + j.ToString());
                            }                        
                        }
                    }

                    z += li;
                    j++;
                }
            }

            // One line per type with its element count.
            lbl_paramCount.Text = tabInfo;

            // Draws every group border in the inactive pen into the bitmap, so the static image
            // already shows all groups and hovering only has to darken or restore them.
            for (int i = 0; i < MemSize; i++)
                DrawCellGroupBorders(i, imgGraphics, true, true, false, false);

            // Placing this label inside the auto-scrolling panel below the last row makes the
            // scroll range cover the whole grid, since the grid itself is only a bitmap painted on
            // the panel.
            labelEndMap.Location = new Point(10, y1l + 20);

        }

        /// <summary>
        /// Marks bytes start to start+size-1 on one level as group id group, records each cell's
        /// position within the group, and stores the group's description. Offsets at or past
        /// Mem.Length are skipped, so a group may overhang the end. Any earlier group on the same
        /// level loses those cells.
        /// </summary>
        private void SetGroup(int level, ref int group, int start, int size, int type, string name, int extra = 0)
        {
            int k = 0;
            for (int i = start; i < start + size; i++)
            {
                if (i >= Mem.Length) continue;
                Boxes[i].groups[level].group = group;
                Boxes[i].groups[level].groupStart = start;
                Boxes[i].groups[level].groupIndex = k;
                Boxes[i].groups[level].groupSize = size;
                // Edge flags are counted from the group's first byte, not from rows: the first
                // COLS bytes get a top edge and the last COLS a bottom edge. Example: start 20,
                // size 88 covers 20..107, with top on 20..51, bottom on 76..107, left on 20, 32,
                // 64, 96 and right on 31, 63, 95, 107.
                Boxes[i].groups[level].gUp = ( k < COLS );
                Boxes[i].groups[level].gDown = ( k + COLS >= size );
                Boxes[i].groups[level].gLeft = ( k == 0 || i % COLS == 0);
                Boxes[i].groups[level].gRight = ( k == size - 1 || i % COLS == COLS - 1);
                k++; 
            }
            // Display text is computed once here from the bytes at setup time; type -1 marks outer
            // groups, which show "---".
            groupDef[group] = new ParamsDesc() { name = name, type = type, display = type > -1 ? ParamDisplay(type, start, size, extra) : "---" };
            group++;
        }

        /// <summary>
        /// The bitmap is drawn shifted up by the scroll offset, then hover overlays are redrawn on
        /// top, because the bitmap carries only inactive borders.
        /// </summary>
        private void MemArea_Paint(object sender, PaintEventArgs e)
        {
            int o = MemArea.VerticalScroll.Value;
            e.Graphics.DrawImage(MemImg, 0, 0 - o, MemImg.Width, MemImg.Height);
            DrawBorders(e);
            base.OnPaint(e);
        }

        /// <summary>
        /// Repaints the hover outline and dark group borders for cells touching the clip rectangle;
        /// the test box is 2 px larger than the cell because border lines reach 1 px past its
        /// bottom edge.
        /// </summary>
        private void DrawBorders (PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            Rectangle invalidRect = e.ClipRectangle;
            int o = MemArea.VerticalScroll.Value;

            int i;
            for (i = 0; i < MemSize; i++)
            {
                Rectangle rec1 = Boxes[i].rec;
                int x = rec1.X;
                int y = rec1.Y;

                Rectangle overbox = new Rectangle(rec1.X, rec1.Y-o, rec1.Width + 2, rec1.Height + 2);

                if (!overbox.IntersectsWith(invalidRect)) continue;
                DrawCellBox(i, e.Graphics, false);

                // This compares the cell's group ids with the hovered groups, so only the hovered
                // groups' borders are drawn dark on repaint.
                bool d0 = group0 > -1 && Boxes[i].groups[0].group == group0;
                bool d1 = group1 > -1 && Boxes[i].groups[1].group == group1;

                DrawCellGroupBorders(i, e.Graphics, d0, d1, d0, d1);
            }
        }

        /// <summary>
        /// Outlines the cell 2 px inside its rectangle. It is black when the cell is hovered;
        /// otherwise it is white, but only when drawAll is set, which MouseMove uses to erase the
        /// previous hover outline against the white background.
        /// </summary>
        private void DrawCellBox (int i, Graphics g, bool drawAll = false)
        {
            if (i >= 0)
            {
                bool isOver;
                int o = MemArea.VerticalScroll.Value;
                Rectangle rec1 = Boxes[i].rec;
                Rectangle rec2 = new Rectangle(rec1.X, rec1.Y-o, rec1.Width, rec1.Height);

                isOver = (i == over);

                if (isOver || drawAll)
                    g.DrawRectangle(isOver ? drawPenOver : drawPenBack,
                        rec2.X + 2, rec2.Y + 2, rec2.Width - 3, rec2.Height - 3);
            }
        }

        private void DrawCellGroupBorders (int i, Graphics g, bool draw0, bool draw1, bool active0, bool active1)
        {

            if (i >= 0)
            {
                Area area = Boxes[i];
                GroupCell cell0 = area.groups[0];
                GroupCell cell1 = area.groups[1];

                int o = MemArea.VerticalScroll.Value;

                Rectangle rec1 = Boxes[i].rec;
                Rectangle rec2 = new Rectangle(rec1.X, rec1.Y - o, rec1.Width, rec1.Height);

                Pen pen0 = active0 ? drawPenGroup1 : drawPenGroup1Back;
                Pen pen1 = active1 ? drawPenGroup1 : drawPenGroup1Back;

                int l = rec2.X;
                int t = rec2.Y;
                // The right edge includes spaceR, so a border bridges the 8-column gap.
                int r = rec2.X + rec2.Width + area.spaceR;
                int b = rec2.Y + rec2.Height;

                if (draw0)
                {
                    if (cell0.gUp) { g.DrawLine(pen0, l + 0, t + 1, r, t + 1); }
                    if (cell0.gDown) { g.DrawLine(pen0, l + 0, b + 1, r, b + 1); }

                    if (cell0.gLeft) { g.DrawLine(pen0, l + 1, t + 0, l + 1, b); }
                    if (cell0.gRight) { g.DrawLine(pen0, r + 1, t + 0, r + 1, b); }
                }

                if (draw1)
                {
                    if (cell1.gUp) { g.DrawLine(pen1, l + 0, t + 0, r, t + 0); g.DrawLine(pen1, l + 0, t + 1, r, t + 1); }
                    if (cell1.gDown) { g.DrawLine(pen1, l + 0, b, r, b); g.DrawLine(pen1, l + 0, b + 1, r, b + 1); }

                    if (cell1.gLeft) { g.DrawLine(pen1, l + 0, t + 0, l + 0, b); g.DrawLine(pen1, l + 1, t + 0, l + 1, b); }
                    if (cell1.gRight) { g.DrawLine(pen1, r + 0, t + 0, r + 0, b); g.DrawLine(pen1, r + 1, t + 0, r + 1, b); }
                }

            }
        }

        /// <summary>
        /// Finds the cell under the cursor, then updates the hover state and side labels, redrawing
        /// only what changed directly on the panel; Paint later rebuilds the same picture from
        /// over, group0 and group1.
        /// </summary>
        private void MemArea_MouseMove(object sender, MouseEventArgs e)
        {
            int over_p = -1;
            int group0_p = -1;
            int group1_p = -1;

            int o = MemArea.VerticalScroll.Value;

            int x = e.Location.X;
            // Adds the scroll offset to mouse y to get bitmap coordinates, matching the unscrolled
            // rectangles in Boxes.
            int y = e.Location.Y + o;

            Graphics g = MemArea.CreateGraphics();

            // Linear search over every byte; the hit width includes spaceR, so the gap after each
            // 8th cell counts toward that cell.
            for (int i = 0; i < MemSize; i++)
            {
                Rectangle rec1 = Boxes[i].rec;

                if ( x >= rec1.X
                    && x < rec1.X + (rec1.Width + Boxes[i].spaceR)
                    && y >= rec1.Y
                    && y < rec1.Y + rec1.Height)
                {
                    over_p = i;
                    group0_p = Boxes[i].groups[0].group;
                    group1_p = Boxes[i].groups[1].group;

                    break;
                }
            }

            if (over_p != over)
            {
                // over is updated first, so DrawCellBox sees the old cell as not hovered and
                // erases its outline in white before the new one is drawn black.
                int over_t = over;
                over = over_p;

                if (over_t > -1) DrawCellBox(over_t, g, true);
                if (over_p > -1) DrawCellBox(over_p, g);

                if (over_p > -1)
                {
                    string str = "";
                    str += "0x" + over_p.ToString("X4") + " (" + over_p.ToString() + ")" + nl+nl;

                    // The current byte is read as a single Byte, e.g. 0x41 shows 0x41, 65 and
                    // 0b01000001.
                    str += ParamDisplay(0, over_p, 1, 0);

                    lbl_current.Text = str;
                }
                else
                {
                    lbl_current.Text = "";
                }

                if (over_p > -1 && group0_p > -1)
                {
                    int group0_index = Boxes[over_p].groups[0].groupIndex;
                    lbl_groupIndex.Text = "Index: " + group0_index.ToString();
                }
                else
                {
                    lbl_groupIndex.Text = "";
                }
            }

            // Old groups are restored to green first, then the new ones are drawn black. Each loop
            // only touches a level whose id changed, so a group kept while the cursor moves keeps
            // its dark border.
            if (group0_p != group0 || group1_p != group1)
            {
                int group0_t = group0;
                int group1_t = group1;
                group0 = group0_p;
                group1 = group1_p;

                for (int i = 0; i < MemSize; i++)
                {
                    bool v0 = false;
                    bool v1 = false;

                    if (group0_p != group0_t && group0_t > -1 && Boxes[i].groups[0].group == group0_t) v0 = true;
                    if (group1_p != group1_t && group1_t > -1 && Boxes[i].groups[1].group == group1_t) v1 = true;

                    if (v0 || v1)
                        DrawCellGroupBorders(i, g, v0, v1, false, false);
                }

                for (int i = 0; i < MemSize; i++)
                {
                    bool v0 = false;
                    bool v1 = false;

                    if (group0_p != group0_t && group0_p > -1 && Boxes[i].groups[0].group == group0_p) v0 = true;
                    if (group1_p != group1_t && group1_p > -1 && Boxes[i].groups[1].group == group1_p) v1 = true;

                    if (v0 || v1)
                        DrawCellGroupBorders(i, g, v0, v1, true, true);
                }

                string name = "";
                string display = "";

                // The name reads outer / inner. The display prefers the inner group's text because
                // it is assigned last, so an outer group alone shows "---".
                if (group1_p > -1)
                {
                    name += groupDef[group1_p].name;
                    if (groupDef[group1_p].display != "") display = groupDef[group1_p].display;
                }

                if (group0_p > -1)
                {
                    if (name != "") name += " / ";
                    name += groupDef[group0_p].name;
                    if (groupDef[group0_p].display != "") display = groupDef[group0_p].display;
                }

                lbl_paramName.Text = name;
                lbl_paramDisplay.Text = display;

                if (over_p > -1 && group0_p > -1)
                {
                    int group0_index = Boxes[over_p].groups[0].groupIndex;
                    int group0_start = Boxes[over_p].groups[0].groupStart;
                    int group0_length = Boxes[over_p].groups[0].groupSize;
                    lbl_groupLength.Text = "Size: " + group0_length.ToString();
                    // The range is shown only for groups longer than one byte, in hex with an
                    // inclusive end, e.g. start 0x0014 with size 8 gives 0014 - 001B.
                    lbl_groupRange.Text = group0_length > 1 ? "Range: " 
                            + group0_start.ToString("X4") + " - " 
                            + (group0_start + group0_length - 1).ToString("X4") : "";
                }
                else
                {
                    lbl_groupRange.Text = "";
                    lbl_groupLength.Text = "";
                }
            }

        }

        private string BinStr (byte value)
        {
            // Always 8 digits, e.g. 5 gives 00000101.
            return Convert.ToString(value, 2).PadLeft(8, '0');
        }

        /// <summary>
        /// Builds the multi-line text for len bytes at start, chosen by type code; unlisted codes,
        /// including -1, yield an empty string.
        /// </summary>
        private string ParamDisplay(int type, int start, int len, int extra)
        {
            string str = "";
            string nl = Environment.NewLine;
            switch (type)
            {
                case 0: //Byte
                case 1: //Short
                case 2: //Int
                    UInt32 value = 0;
                    switch (type)
                    {
                        case 0: //Byte
                            value = Mem[start];
                            break;
                        case 1: //Short
                            value = (UInt32)Configurator.Logic.Common.Functions.getBEUshort(Mem, start);
                            break;
                        case 2: //Int
                            value = (UInt32)Configurator.Logic.Common.Functions.getBEUint(Mem, start);
                            break;
                        default:
                            break;
                    }
                    // Prints the value in hex and decimal, then every byte of the range in binary,
                    // dot-separated in memory order.
                    str += "0x" + value.ToString("X") + nl;
                    str += value.ToString() + nl;
                    
                    str += "0b";
                    for (int i = 0; i < len; i++)
                    {
                        if (i > 0) str += ".";
                        str += BinStr(Mem[start+i]);
                    }
                                        
                    break;
                case 3: //C2
                case 4: //C4
                case 5: //C8
                case 6: //C16
                case 7: //C32
                case 8: //C64
                    
                    string val = Configurator.Logic.Common.Functions.ConvertBytesToString(Mem, len, start);

                    str += "len: " + val.Length.ToString() + nl;

                    if (val == "") str += "(empty)" + nl;
                    else
                    {
                        // Wraps the converted string into lines of at most 32 characters.
                        bool x = true;
                        while (x)
                        {
                            if (val.Length > 32)
                            {
                                str += val.Substring(0, 32) + nl;
                                val = val.Substring(32);
                            }
                            else
                            {
                                str += val + nl;
                                x = false;
                            }
                        }
                    }
                    break;
                case 9:
                case 10:
                case 13: //PTR
                case 14: //SIZE
                    UInt32 value2 = 0;
                    value2 = Configurator.Logic.Common.Functions.getBEUint(Mem, start);
                    // X4 pads to at least 4 hex digits, so 0x1A prints as 0x001A.
                    str += "0x" + value2.ToString("X4") + nl;
                    str += value2.ToString() + nl;

                    break;
                // Example: begin 0x100, end 0x140, extra 4 gives 16 params and a range length of
                // 40 hex (64). A zero begin or end counts as undefined.
                case 12: //DDWORD x2 (Param Table range)
                    var ptb = Configurator.Logic.Common.Functions.getBEUint(Mem, start);
                    var pte = Configurator.Logic.Common.Functions.getBEUint(Mem, start + 4);
                    if ( ptb > 0 && pte > 0)
                    {
                        str += "No of params: " + ((pte - ptb) / extra).ToString() + nl;
                        str += "Range: 0x" + ptb.ToString("X") + " - 0x" + pte.ToString("X") + " (" + ptb.ToString() + " - " + pte.ToString() + ")" + nl;
                        str += "Range length: " + (pte - ptb).ToString("X") + " (" + (pte - ptb).ToString() + ")" + nl;
                    }
                    else
                    {
                        str += "(Empty / Undefined)";
                    }
                    break;
                case 15:
                    Configurator.Logic.Common.Functions.getBEUint(Mem, start);
                    // Data blocks report only their byte count.
                    str += "Bytes: " + len.ToString() + nl;
                    break;
                default:
                    break;
            }
            return str;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.result = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true only after btnYes_Click has run; otherwise it returns false.
        /// </summary>
        public bool DialogResult()
        {
            return result;
        }

        /// <summary>
        /// Example: in hex mode the width 654 puts InfoArea at 12 + 654 + 4 = 670 and sets the form
        /// width to 12 + 654 + 8 + 291 + 24 = 989.
        /// </summary>
        private void SetMemAreaWidth()
        {
            bool showASCII = chkShowAscii.Checked;
            MemArea.Width = showASCII ? memAreaWidthAscii : memAreaWidthHex;
            InfoArea.Location = new Point(MemArea.Location.X + MemArea.Size.Width + 4, InfoArea.Location.Y);
            Width = MemArea.Location.X + MemArea.Width + 8 + InfoArea.Width + 24;
        }

        private void chkShowAscii_CheckedChanged(object sender, EventArgs e)
        {
            SetMemAreaWidth();

        }
    }

    /// <summary>
    /// Description of one group id, kept in groupDef; display holds the precomputed ParamDisplay
    /// text.
    /// </summary>
    public class ParamsDesc
    {
        public int type;
        public string name;
        public string display;

    }

    /// <summary>
    /// One byte cell: rec in unscrolled bitmap coordinates, spaceR as extra width on the right, and
    /// groups indexed by level.
    /// </summary>
    public class Area
    {
        public Rectangle rec;
        public int spaceR;
        public GroupCell[] groups;

        public Area()
        {
            spaceR = 0;
            groups = new GroupCell[3];
            groups[0] = new GroupCell();
        }
    }

    /// <summary>
    /// Membership of one byte on one level; group -1 means no group, which MouseMove and
    /// DrawBorders test for, and the edge flags say which sides of the cell lie on the group
    /// outline.
    /// </summary>
    public class GroupCell
    {
        public int group;
        public int groupStart;
        public int groupIndex;
        public int groupSize;
        public bool gUp;
        public bool gDown;
        public bool gLeft;
        public bool gRight;

        public GroupCell()
        {
            group = -1;
            groupStart = 0;
            groupIndex = 0;
            groupSize = 0;
            gUp = false;
            gDown = false;
            gLeft = false;
            gRight = false;
        }
    }
}
