/*
 * Decodes a fixed 16 KB freehand memo block into strokes and renders them onto a 480×290 bitmap.
 * The constructor keeps the given byte array and parses it once: a two-byte length, a two-byte
 * word holding background mode and stroke count, then per stroke a mode/width/point-count word, a
 * packed colour word and little-endian X/Y pairs. ToImage paints the background, then one layer
 * with every mode-1 stroke, then mode-0 strokes on top. BinaryData is the caller's own array, not
 * a copy, so setting BackgroundMode changes the caller's buffer too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	/// <summary>
	/// フリーハンドメモの線情報
	/// </summary>
	[Serializable]
	public class FreeHandMemoLineData
	{
		/// <summary>
		/// 描画モードを取得/設定する
		/// </summary>
		public Int32 DrawMode { get; set; }

		/// <summary>
		/// 線の太さを取得/設定する
		/// </summary>
		public Int32 LineWidth { get; set; }

		/// <summary>
		/// 色情報を取得/設定する
		/// </summary>
		public Color DrawColor { get; set; }

		/// <summary>
		/// 点座標リストを取得/設定する
		/// </summary>
		public List<Point> PointList { get; set; }
	}

	/// <summary>
	/// フリーハンドメモの情報
	/// </summary>
	[Serializable]
	public class FreeHandMemoData
	{
		/// <summary>
		/// Kept alongside BinaryData; the BackgroundMode setter updates both so they stay in step.
		/// </summary>
		private Int32 backgroundMode;

		/// <summary>
		/// バイナリ情報を取得する
		/// </summary>
		public Byte[] BinaryData { get; private set; }

		/// <summary>
		/// データ長を取得する
		/// </summary>
		public Int32 DataSize { get; private set; }

		/// <summary>
		/// 背景モードを取得/設定する
		/// </summary>
		public Int32 BackgroundMode
		{
			get
			{
				return this.backgroundMode;
			}
			set
			{
				this.backgroundMode = value;
				// Rewrites only the top two bits of byte 3, the high byte of the little-endian
				// header word, e.g. mode 2 on a byte of 0x05 gives (0x05 & 0x3F) | ((2 << 6) &
				// 0xC0) = 0x85; bits of the mode above the lowest two are dropped.
				this.BinaryData[3] = (Byte)((this.BinaryData[3] & 0x3f) | ((this.backgroundMode << 6) & 0xc0));
			}
		}

		/// <summary>
		/// 線情報リストを取得する
		/// </summary>
		public List<FreeHandMemoLineData> LineList { get; private set; }

		/// <summary>
		/// FreeHandMemoDataのインスタンスを初期化する
		/// </summary>
		/// <param name="bin">バイト配列を取得する</param>
		public FreeHandMemoData(Byte[] bin)
		{
			this.BinaryData = bin;
			this.Parse(bin);
		}

		/// <summary>
		/// バイナリのデータ解析
		/// </summary>
		/// <param name="bin">バイナリデータ</param>
		private void Parse(Byte[] bin)
		{
			if (bin == null)
			{
				throw new ArgumentNullException("bin");
			}
			// Only an array of exactly 16 * 1024 = 16384 bytes is accepted; anything else throws
			// before any field is read.
			if (bin.Length != 16 * 1024)
			{
				throw new ArgumentOutOfRangeException("bin");
			}
			int nData;
			int pos = 0;

			// データ長取得
			this.DataSize = this.GetInt(bin, pos, 2);
			pos += 2;

			// 背景モードと個数
			nData = this.GetInt(bin, pos, 2);
			pos += 2;
			// Top two bits are the background mode and the low 14 bits the stroke count, e.g.
			// 0x4003 gives mode 1 and 3 strokes.
			this.backgroundMode = ((nData & 0xc000) >> 14) & 0x0003;
			int lineCnt = (nData & 0x3fff);

			// 線情報の解析
			this.LineList = new List<FreeHandMemoLineData>();
			for (int ii = 0; ii < lineCnt; ++ii)
			{
				FreeHandMemoLineData line = new FreeHandMemoLineData();

				// 描画モードと線幅
				nData = this.GetInt(bin, pos, 2);
				pos += 2;
				// Bit 15 gives the mode (0 or 1), bits 13–14 an index 0–3 into LineWidthTable for
				// that mode, and the low 13 bits below are the point count.
				line.DrawMode = (nData >> 15) & 1;
				int iWidth = (nData >> 13) & 0x0003;
				line.LineWidth = LansaNo.Briterel.Common.Constants.FreeHandMemoConstants.LineWidthTable[line.DrawMode][iWidth];

				// 座標数
				int nPt = nData & 0x1fff;
				// Checks in long arithmetic that the colour word plus nPt four-byte points fit, so
				// a block that is too short throws here instead of part-way through the point
				// loop.
				if ((long)pos + 2 + (long)nPt * 4 > bin.Length)
				{
					throw new ArgumentOutOfRangeException("bin");
				}

				// 色情報
				nData = this.GetInt(bin, pos, 2);
				pos += 2;
				Int32 lColor = (nData >> 8) & 0xff;
				Int32 hColor = nData & 0xff;
				// The word is RGB565: bits 15–11 red, 10–5 green, 4–0 blue, taken from its high
				// and low bytes. Each channel is scaled to 0–255 and truncated, e.g. r = 31 gives
				// 255 and g = 32 gives 129.
				Int32 r = (lColor >> 3) & 0x1f;
				Int32 g = ((lColor << 3) & 0x38) | ((hColor >> 5) & 0x07);
				Int32 b = hColor & 0x1f;
				r = (Int32)((r / 31.0f) * 255);
				g = (Int32)((g / 63.0f) * 255);
				b = (Int32)((b / 31.0f) * 255);
				Int32 alpha = 255;
				// DrawMode comes from a single bit, so this branch means mode 1.
				if (line.DrawMode != 0x00)
				{
					// 消具は半透明
					alpha = 128;
				}
				line.DrawColor = Color.FromArgb(alpha, (Int32)r, (Int32)g, (Int32)b);

				// 点情報の読み込み
				line.PointList = new List<Point>();
				for (int pi = 0; pi < nPt; ++pi)
				{
					Int32 nX = this.GetInt(bin, pos, 2);
					pos += 2;
					Int32 nY = this.GetInt(bin, pos, 2);
					pos += 2;
					line.PointList.Add(new Point(nX, nY));
				}

				this.LineList.Add(line);
			}
		}

		private Int32 GetInt(Byte[] bin, Int32 offset, Int32 length)
		{
			// Rejects reads that would run past the array; written as offset > Length - length so
			// the bound check itself cannot overflow.
			if (offset < 0 || length < 0 || offset > bin.Length - length)
			{
				throw new ArgumentOutOfRangeException("bin");
			}
			Int32 ret = 0;
			// Builds the value least-significant byte first, so bytes 0x34 0x12 give 0x1234; with
			// length 2 the result is always 0–65535.
			for (int ii = length - 1; ii >= 0; --ii)
			{
				ret = ret * 0x100 + bin[ii + offset];
			}
			return ret;
		}

		/// <summary>
		/// 描いた線情報をImageに反映させます
		/// </summary>
		/// <param name="backgroundImage">背景イメージを取得する</param>
		/// <returns>画像を返します</returns>
		public Image ToImage(Image backgroundImage)
		{
			// Output size is fixed at 480×290 whatever the background's size; a background is
			// stretched to fill it.
			Bitmap baseBmp = new Bitmap(480, 290);
			using (Graphics g = Graphics.FromImage(baseBmp))
			{
				if (backgroundImage == null)
				{
					g.Clear(Color.White);
				}
				else
				{
					g.DrawImage(
						backgroundImage,
						new Rectangle(0, 0, baseBmp.Width, baseBmp.Height),
						new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height),
						GraphicsUnit.Pixel);
				}
				// 消具ラインを描画
				using (Bitmap tmpLayer = new Bitmap(480, 290))
				{
					using (Graphics gg = Graphics.FromImage(tmpLayer))
					{
						gg.Clear(Color.Transparent);
						// SourceCopy makes each mode-1 stroke replace layer pixels instead of
						// blending, so overlapping half-transparent strokes stay at alpha 128
						// rather than building up.
						gg.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
						foreach (FreeHandMemoLineData line in this.LineList)
						{
							// Strokes with an empty point list are skipped.
							if (line.DrawMode == 1
								&& line.PointList.Count > 0)
							{
								using (Pen pen = new Pen(line.DrawColor, (Single)line.LineWidth))
								{
									pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
									pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
									pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
									gg.DrawLines(pen, line.PointList.ToArray());
								}
							}
						}
					}
					// 消具レイヤーを合成
					g.DrawImage(tmpLayer, 0, 0);
				}
				// 線を描画
				foreach (FreeHandMemoLineData line in this.LineList)
				{
					if (line.DrawMode == 0
						&& line.PointList.Count > 0)
					{
						using (Pen pen = new Pen(line.DrawColor, (Single)line.LineWidth))
						{
							pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
							pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
							pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
							g.DrawLines(pen, line.PointList.ToArray());
						}
					}
				}
			}
			// The caller receives a new bitmap and is responsible for disposing it.
			return baseBmp;
		}
	}
}
