/*
 * Renders a scaled preview of a postcard's address side into a bitmap that becomes this
 * PictureBox's Image. A size change computes hiritu, the control's width in millimetres over the
 * 100 mm card width, forces the height to the 148.8 mm proportion and redraws; the type and config
 * setters redraw only once hiritu is set. DrawPostCard paints the background and postal code
 * boxes, then a fixed sample recipient and the configured sender, vertically or horizontally,
 * shrinking fonts through GetAdjustFontSize so the text fits. Every millimetre position and font
 * size passes through GetAdjustValue so the drawing scales with the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;

namespace Cloud.SalonFactory.Main.DM.Controls
{
		/// <summary>
		/// 葉書タイプを表す列挙体です。
		/// </summary>
		public enum PostCardType
		{
				/// <summary>
				/// 普通葉書
				/// </summary>
				Normal,

				/// <summary>
				/// 年賀葉書
				/// </summary>
				Nenga,

				/// <summary>
				/// 暑中見舞葉書
				/// </summary>
				Shochumimai
		}

		/// <summary>
		/// 葉書プレビューコントロールを提供します。
		/// </summary>
		public class PostCardPreview : PictureBox
		{
				/// <summary>
				/// 葉書幅
				/// </summary>
				private const float POSTCARD_WIDTH = 100f;

				/// <summary>
				/// 葉書高さ
				/// </summary>
				private const float POSTCARD_HEIGHT = 148.8f;


				/// <summary>
				/// Set while DrawPostCard runs, so a nested call made during drawing returns at
				/// once instead of starting a second render.
				/// </summary>
				private bool isDrawing = false;
				/// <summary>
				/// Scale from card millimetres to control millimetres; it stays 0 until the first
				/// SizeChanged, and the setters treat 0 as "cannot draw yet".
				/// </summary>
				private float hiritu;
				/// <summary>
				/// Selects the background resource and several card-specific positions; set
				/// directly by the PostCardType setter or from the config's kind code.
				/// </summary>
				private PostCardType postCardType;
				private PostCardConfig config;

				/// <summary>
				/// Bounds of the current text area in scaled millimetres, reset on every draw. Only
				/// the horizontal branch sets endX, so DrawWidth is used there and DrawHeight in
				/// the vertical branch.
				/// </summary>
				private float startX;
				private float endX;
				private float startY;
				private float endY;

				/// <summary>
				/// Fixed placeholder recipient, filled in by the constructor, which the preview
				/// draws instead of real customer data.
				/// </summary>
				private Address sampleAddress = new Address();
				private Name sampleName = new Name();


				/// <summary>
				/// Initializes a new instance of the <see cref="PostCardPreview"/> class.
				/// </summary>
				public PostCardPreview()
				{
						// No drawing happens until this handler first runs, because hiritu is only
						// computed there.
						this.SizeChanged += new EventHandler(PostCardPreview_SizeChanged);

						this.sampleName.Surname = "差論";
						this.sampleName.Firstname = "太郎";
						this.sampleAddress.Number = new AddressNumber("000", "0000");
						this.sampleAddress.Name1 = "○○県○○○市××区";
						this.sampleAddress.Name2 = "××町△△△";
						this.sampleAddress.Name3 = "１１ー１１ー１１";
						this.sampleAddress.Name4 = "◎◎◎◎◎◎◎◎◎マンション９９９";
				}

				/// <summary>
				/// 葉書タイプを設定、取得します。
				/// </summary>
				public PostCardType PostCardType
				{
						get
						{
								return postCardType;
						}
						set
						{
								this.postCardType = value;
								if (this.hiritu == 0)
								{
										return;
								}
								this.DrawPostCard();
						}
				}

				/// <summary>
				/// 葉書設定情報を設定します。
				/// </summary>
				public PostCardConfig PostCardConfig
				{
						set
						{
								this.config = value;
								// Maps the kind code "Y" to Nenga, "N" to Normal and "S" to
								// Shochumimai; any other code leaves the previous type in place.
								switch (config.PostCardKind)
								{
										case "Y":
												this.postCardType = PostCardType.Nenga;
												break;
										case "N":
												this.postCardType = PostCardType.Normal;
												break;
										case "S":
												this.postCardType = PostCardType.Shochumimai;
												break;
								}

								// Like the PostCardType setter, this only stores the config while
								// hiritu is still 0, and drawing waits for the resize.
								if (this.hiritu == 0)
								{
										return;
								}
								this.DrawPostCard();
						}
				}

				/// <summary>
				/// 葉書描画領域の横幅を取得します。
				/// </summary>
				private float DrawWidth
				{
						get
						{
								return this.endX - this.startX;
						}
				}

				/// <summary>
				/// 葉書描画領域の高さを取得します。
				/// </summary>
				private float DrawHeight
				{
						get
						{
								return this.endY - this.startY;
						}
				}

				/// <summary>
				/// 葉書を描画します。
				/// </summary>
				private void DrawPostCard()
				{
						// Nothing is drawn without a config, while a draw is already in progress,
						// or when either dimension is 0, because a zero-sized Bitmap cannot be
						// created.
						if (this.config == null || this.isDrawing || this.Width == 0 || this.Height == 0)
						{
								return;
						}
						this.isDrawing = true;

						// An empty AddressFont falls back to a fixed font name for drawing; the
						// size measurements below still receive config.AddressFont as given.
						string font = (this.config.AddressFont == "" ? "ＭＳ Ｐ明朝" : this.config.AddressFont);


						// The bitmap matches the control's pixel size. It is assigned to Image
						// only after all drawing has finished.
						Image img = new Bitmap(this.Width, this.Height);
						using (Graphics g = Graphics.FromImage(img))
						{
								// Converts the margins from millimetres to pixels at the bitmap's
								// DPI; for example, 10 mm at 96 DPI gives 96 × 10 / 25.4 = 37.8,
								// truncated to 37.
								this.Location = new System.Drawing.Point((int)(g.DpiX * this.config.LeftMargin / 25.4f), (int)(g.DpiY * this.config.TopMargin / 25.4f));

								//背景画像を取得開始
								Image imgBack;
								switch (this.postCardType)
								{
										case PostCardType.Nenga:
												imgBack = Properties.Resources.PostCardNenga;
												break;
										case PostCardType.Shochumimai:
												imgBack = Properties.Resources.PostCardShochumimai;
												break;
										default:
												imgBack = Properties.Resources.PostCardNormal;
												break;
								}
								// The background is drawn from the top-left corner at its own size
								// and is not stretched to the bitmap; this happens before PageUnit
								// switches to millimetres.
								g.DrawImage(imgBack, new PointF(0, 0));
								//背景画像を取得終了

								g.PageUnit = GraphicsUnit.Millimeter;
								this.GetAdjustValue(this.config.LeftMargin);
								this.GetAdjustValue(this.config.TopMargin);

								//宛先郵便番号欄を描画開始
								this.DrawToAddressNumberArea(g);
								//宛先郵便番号欄を描画終了

								//差出人郵便番号欄を描画開始
								this.DrawFromAddressNumberArea(g);
								//差出人郵便番号欄を描画終了

								//住所・名前の文字サイズを取得開始
								SizeF toAddressFontSize = this.GetReportCharSize(this.config.AddressFont, this.GetAdjustValue(this.config.ToAddressFontSize));
								SizeF toNameFontSize = this.GetReportCharSize(this.config.AddressFont, this.GetAdjustValue(this.config.ToNameFontSize));
								SizeF fromAddressFontSize = this.GetReportCharSize(this.config.AddressFont, this.GetAdjustValue(this.config.FromAddressFontSize));
								SizeF fromAddressNameFontSize = this.GetReportCharSize(this.config.AddressFont, this.GetAdjustValue(this.config.FromShopNameFontSize));
								SizeF fromNameFontSize = this.GetReportCharSize(this.config.AddressFont, this.GetAdjustValue(this.config.FromNameFontSize));
								//住所・名前の文字サイズを取得終了

								//縦書きフォーマットの設定開始
								StringFormat vFormat = new StringFormat();
								//縦書きフォーマットの設定終了

								//描画位置設定開始
								this.startX = 0;
								// endX stays 0 unless the horizontal branch sets it.
								this.endX = 0;
								this.startY = 0;
								// The bottom of the text area matches the top edge of the sender
								// postal code boxes in DrawFromAddressNumberArea: 128.18 mm for
								// Nenga and Shochumimai, 137 mm otherwise. Sender text therefore
								// ends above those boxes.
								this.endY = this.GetAdjustValue(this.postCardType == PostCardType.Nenga || this.postCardType == PostCardType.Shochumimai ? 128.18f : 137f);
								//描画位置設定終了

								float startX2 = 0;

								//描画掲載住所開始
								if (this.config.AddressDirection == "V")
								{
										//縦書きの場合
										//描画設定開始
										vFormat.FormatFlags = StringFormatFlags.DirectionVertical;
										// Vertical text starts at 92.5 mm across, and each further
										// address line becomes a column further to the left.
										this.startX = this.GetAdjustValue(92.5f);
										this.startY = this.GetAdjustValue(32f);
										//描画設定終了

										//住所を描画開始

										//縦書きで出力する住所リストを取得開始
										//住所が長くて描画領域に収まらない場合は、一行を空ける
										bool isWiderAddress = (this.sampleAddress.Name2 + this.sampleAddress.Name3).Length * toAddressFontSize.Height > this.DrawHeight;
										IList<string> to1Addresses = this.sampleAddress.GetTextList2(false, true, "", isWiderAddress);
										//縦書きで出力する住所リストを取得終了

										//描画領域に収まるようにフォントサイズを調整
										float hToAddressFontSize = this.GetAdjustFontSize(to1Addresses, this.DrawHeight, toAddressFontSize.Height, g, this.config.AddressFont, this.GetAdjustValue(this.config.ToAddressFontSize), true);
										//フォントサイズに変更が加わっている場合は、文字サイズを再取得
										if (hToAddressFontSize != this.GetAdjustValue(this.config.ToAddressFontSize))
										{
												toAddressFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
										}
										//描画領域に収まるようにフォントサイズを調整
										for (int i = 0; i < to1Addresses.Count; i++)
										{
												//最下部（j文章目を含む）まで描画を行ったら、描画開始行を設定
												float dY = (i == to1Addresses.Count - 1 ? this.endY - toAddressFontSize.Height * to1Addresses[i].Length : this.GetAdjustValue(32f));
												// Column i is placed i + 1 character widths left of
												// startX, so the first line sits just left of the
												// 92.5 mm mark.
												g.DrawString(to1Addresses[i], new Font(font, hToAddressFontSize), Brushes.Black, new PointF(this.startX - (toAddressFontSize.Width * (i + 1)), dY), vFormat);
										}
										//住所を描画終了


										//名前を描画開始
										this.startY = this.GetAdjustValue(35f);

										//描画領域に収まるようにフォントサイズを調整
										hToAddressFontSize = this.GetAdjustFontSize(new string[] { this.sampleName + this.config.Honorific }, this.DrawHeight, toNameFontSize.Height, g, this.config.AddressFont, this.GetAdjustValue(this.config.ToNameFontSize), true);
										//フォントサイズに変更が加わっている場合は、文字サイズを再取得
										if (hToAddressFontSize != this.GetAdjustValue(this.config.ToNameFontSize))
										{
												toNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
										}
										//描画領域に収まるようにフォントサイズを調整

										g.DrawString(this.sampleName + this.config.Honorific, new Font(font, hToAddressFontSize), Brushes.Black, new PointF((this.Width / g.DpiX * 25.4f - this.GetAdjustValue(toNameFontSize.Width)) / 2f, this.startY), vFormat);
										//名前を描画終了

										//差出人を描画開始
										startX2 = this.GetAdjustValue(5.5f);
										// Sender columns start near the left edge at 5.5 mm and
										// move rightward; Shochumimai starts them lower, at 70 mm
										// instead of 60 mm.
										this.startY = this.GetAdjustValue(this.postCardType == PostCardType.Shochumimai ? 70f : 60f);

										//氏名掲載チェックが入っている場合
										if (this.config.PrintFromName)
										{
												//差出人名取得開始
												string fromName = this.GetFromName();
												//差出人名取得終了

												//差出人氏名が取得できている場合、描画を行う
												if (fromName != "")
												{
														// vFormat is shared by all sender blocks, so each
														// block sets its own Alignment. Center centres the
														// name along its rectangle, which is one character
														// wide and DrawHeight tall.
														vFormat.Alignment = StringAlignment.Center;

														//描画領域に収まるようにフォントサイズを調整
														hToAddressFontSize = this.GetAdjustFontSize(new string[] { fromName }, this.DrawHeight, fromNameFontSize.Height, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromNameFontSize), true);
														//フォントサイズに変更が加わっている場合は、文字サイズを再取得
														if (hToAddressFontSize != this.GetAdjustValue(this.config.FromNameFontSize))
														{
																fromNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
														}
														//描画領域に収まるようにフォントサイズを調整

														g.DrawString(fromName, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(startX2, this.startY, fromNameFontSize.Width, this.DrawHeight), vFormat);
														// Advancing startX2 by one column puts the shop name
														// immediately to the right of the sender name.
														startX2 += fromNameFontSize.Width;
												}
										}

										// The shop name is drawn as one centred column; the same
										// PrintFromAddress flag also controls the address block
										// below.
										if (this.config.PrintFromAddress)
										{
												vFormat.Alignment = StringAlignment.Center;
												//描画領域に収まるようにフォントサイズを調整
												hToAddressFontSize = this.GetAdjustFontSize(new string[] { ResourceManager.Shop.Name }, this.DrawHeight, fromAddressNameFontSize.Height, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromShopNameFontSize), true);
												//フォントサイズに変更が加わっている場合は、文字サイズを再取得
												if (hToAddressFontSize != this.GetAdjustValue(this.config.FromAddressFontSize))
												{
														fromAddressNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
												}
												//描画領域に収まるようにフォントサイズを調整
												g.DrawString(ResourceManager.Shop.Name, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(startX2, this.startY, fromAddressNameFontSize.Width, this.DrawHeight), vFormat);
												startX2 += fromAddressNameFontSize.Width;

										}

										//住所描画開始
										if (this.config.PrintFromAddress)
										{
												// Near aligns the address columns to the top of
												// their area, unlike the centred name columns.
												vFormat.Alignment = StringAlignment.Near;

												//住所が長くて描画領域に収まらない場合は、一行を空ける
												isWiderAddress = (ResourceManager.Shop.Address.Name2 + ResourceManager.Shop.Address.Name3).Length * toAddressFontSize.Height > this.DrawHeight;
												to1Addresses = ResourceManager.Shop.Address.GetTextList2(false, true, "", isWiderAddress);

												//描画領域に収まるようにフォントサイズを調整
												hToAddressFontSize = this.GetAdjustFontSize(to1Addresses, this.DrawHeight, fromAddressFontSize.Height, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromAddressFontSize), true);
												//フォントサイズに変更が加わっている場合は、文字サイズを再取得
												if (hToAddressFontSize != this.GetAdjustValue(this.config.FromAddressFontSize))
												{
														fromAddressFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
												}
												//縦書きで出力する住所リストを取得終了

												startX2 += fromAddressFontSize.Width;

												//右から順に描画していく
												for (int i = to1Addresses.Count - 1; i >= 0; i--)
												{
														// startX2 was advanced by one extra column before
														// this loop, which leaves a blank column after the
														// shop name. The lines are drawn from last to first,
														// so the first address line lands in the rightmost
														// column.
														g.DrawString(to1Addresses[i], new Font(font, hToAddressFontSize), Brushes.Black, new PointF(startX2, this.startY), vFormat);
														startX2 += fromAddressFontSize.Width;
												}
										}
										//住所を描画終了
										//差出人を描画終了
								}
								else
								{
										//横書きの場合
										this.startX = this.GetAdjustValue((this.postCardType == PostCardType.Nenga ? 30f : this.postCardType == PostCardType.Shochumimai ? 40f : 8.5f));
										this.endX = this.GetAdjustValue(95f);
										float startY2 = this.GetAdjustValue(40f);


										//住所を描画開始

										//横書きで出力する住所リストを取得開始
										//横書きで出力する住所リストを取得開始
										//住所が長くて描画領域に収まらない場合は、一行を空ける
										SizeF stringSize = g.MeasureString(this.sampleAddress.Name2 + this.sampleAddress.Name3, new Font(this.config.AddressFont, this.GetAdjustValue(this.config.ToAddressFontSize)));
										// Measures Name2 and Name3 together in the configured font
										// at its unshrunk size, to decide how the address is
										// split.
										bool isWiderAddress = stringSize.Width > this.DrawWidth;
										IList<string> to1Addresses = this.sampleAddress.GetTextList2(false, true, "", isWiderAddress);
										//横書きで出力する住所リストを取得終了

										//描画領域に収まるようにフォントサイズを調整
										float hToAddressFontSize = this.GetAdjustFontSize(to1Addresses, this.DrawWidth, toAddressFontSize.Width, g, this.config.AddressFont, this.GetAdjustValue(this.config.ToAddressFontSize), false);
										//フォントサイズが変更が加わっている場合は、文字サイズを再取得
										if (hToAddressFontSize != this.GetAdjustValue(this.config.ToAddressFontSize))
										{
												toAddressFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
										}
										//描画領域に収まるようにフォントサイズを調整
										string address = "";
										// Empty lines are skipped and the rest are joined with
										// line breaks; for example, "A", "" and "B" become "A", a
										// newline, then "B".
										foreach (string txt in to1Addresses)
										{
												if (txt == "")
												{
														continue;
												}
												if (address != "")
												{
														address += Environment.NewLine;
												}
												address += txt;
										}
										// The two trailing line breaks count in the height
										// measured below, so the name starts at least two blank
										// lines under the address.
										address += Environment.NewLine + Environment.NewLine;

										// vFormat has no vertical flag in this branch, because it
										// is created anew on each draw and only the vertical
										// branch sets FormatFlags.
										g.DrawString(address, new Font(font, hToAddressFontSize), Brushes.Black, new PointF(this.startX, startY2), vFormat);
										startY2 += Cloud.SalonFactory.Client.Drawing.GraphicsUtil.GetStringSize(address, new Font(font, hToAddressFontSize), g.PageUnit).Height;
										//住所を描画終了

										//名前を描画開始
										//描画領域に収まるようにフォントサイズを調整
										hToAddressFontSize = this.GetAdjustFontSize(new string[] { this.sampleName + this.config.Honorific }, this.DrawWidth, toNameFontSize.Width, g, this.config.AddressFont, this.GetAdjustValue(this.config.ToNameFontSize), false);
										//フォントサイズ変更が加わっている場合は、文字サイズを再取得
										if (hToAddressFontSize != this.GetAdjustValue(this.config.ToNameFontSize))
										{
												toNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
										}
										//描画領域に収まるこうにフォントサイズを調整
										float suii = (this.GetAdjustValue(148f) - toNameFontSize.Height * 1.01f) / 2;

										// The name moves down to the centred position only when
										// that position is below the address; otherwise it stays
										// directly under the address.
										if (suii > startY2)
										{
												startY2 = suii;
										}

										// The name box spans the full area width with a centring
										// format, so the name is centred horizontally.
										g.DrawString(this.sampleName + this.config.Honorific, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(this.startX, startY2, this.DrawWidth, toNameFontSize.Height * 1.01f), GraphicsUtil.CenterStringFormat);
										startY2 += toNameFontSize.Height;
										//名前を描画終了

										//差出人を描画開始
										startY2 = this.endY;
										this.startX = this.GetAdjustValue(40f);

										//氏名掲載チェックが入っている場合
										if (this.config.PrintFromName)
										{
												// Far right-aligns the sender name within the area
												// width, since no vertical flag is set here.
												vFormat.Alignment = StringAlignment.Far;

												//差出人名取得開始
												string fromName = this.GetFromName();
												//差出人名取得終了

												//差出人氏名が取得できている場合、描画を行う
												if (fromName != "")
												{
														//描画領域に収まるようにフォントサイズを調整
														hToAddressFontSize = this.GetAdjustFontSize(new string[] { fromName }, this.DrawWidth, fromNameFontSize.Width, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromNameFontSize), false);
														//フォントサイズに変更が加わっている場合は、文字サイズを再取得
														if (hToAddressFontSize != this.GetAdjustValue(this.config.FromNameFontSize))
														{
																fromNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
														}
														//描画領域に収まるようにフォントサイズを調整

														g.DrawString(fromName, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(this.startX, startY2 - fromNameFontSize.Height, this.DrawWidth, fromNameFontSize.Height), vFormat);
														// Reducing startY2 by the drawn height makes the
														// next block sit directly above this one.
														startY2 -= fromNameFontSize.Height;
												}
										}

										//住所掲載チェックが入っている場合
										if (this.config.PrintFromAddress)
										{
												vFormat.Alignment = StringAlignment.Far;

												//描画領域に収まるようにフォントサイズを調整
												hToAddressFontSize = this.GetAdjustFontSize(new string[] { ResourceManager.Shop.Name }, this.DrawWidth, fromAddressNameFontSize.Width, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromShopNameFontSize), false);
												//フォントサイズに変更が加わっている場合は、文字サイズを再取得
												if (hToAddressFontSize != this.GetAdjustValue(this.config.FromAddressFontSize))
												{
														fromAddressNameFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
												}
												//描画領域に収まるようにフォントサイズを調整

												g.DrawString(ResourceManager.Shop.Name, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(this.startX, startY2 - fromAddressNameFontSize.Height, this.DrawWidth, fromAddressNameFontSize.Height), vFormat);
												// The shop name sits above the sender name, or at
												// the very bottom when no name was drawn.
												startY2 -= fromAddressNameFontSize.Height;
										}

										//住所を掲載チェックが入っている場合
										if (this.config.PrintFromAddress)
										{
												// The shop address is left-aligned, while the blocks
												// below it are right-aligned.
												vFormat.Alignment = StringAlignment.Near;


												//横書きで出力する住所リストを取得開始
												//横書きで出力する住所リストを取得開始
												//住所が長くて描画領域に収まらない場合は、一行を空ける
												SizeF stringSizeToAddress2 = g.MeasureString(ResourceManager.Shop.Address.Name2 + ResourceManager.Shop.Address.Name3, new Font(this.config.AddressFont, this.GetAdjustValue(this.config.FromAddressFontSize)));
												// Uses the same split test as for the recipient,
												// measured at the sender address font size.
												isWiderAddress = stringSizeToAddress2.Width > this.DrawWidth;
												to1Addresses = ResourceManager.Shop.Address.GetTextList2(false, true, "", isWiderAddress);
												//横書きで出力する住所リストを取得終了

												//描画領域に収まるようにフォントサイズを調整
												hToAddressFontSize = this.GetAdjustFontSize(to1Addresses, this.DrawWidth, fromAddressFontSize.Width, g, this.config.AddressFont, this.GetAdjustValue(this.config.FromAddressFontSize), false);
												//フォントサイズが変更が加わっている場合は、文字サイズを再取得
												if (hToAddressFontSize != this.GetAdjustValue(this.config.FromAddressFontSize))
												{
														fromAddressFontSize = this.GetReportCharSize(this.config.AddressFont, hToAddressFontSize);
												}
												//描画領域に収まるようにフォントサイズを調整
												address = "";
												foreach (string txt in to1Addresses)
												{
														if (txt == "")
														{
																continue;
														}
														if (address != "")
														{
																address += Environment.NewLine;
														}
														address += txt;
												}
												address += Environment.NewLine + Environment.NewLine;
												// The measured height includes the two trailing
												// blank lines. The text is drawn from the top of its
												// rectangle, which leaves a two-line gap above the
												// shop name.
												float stringHeight = Cloud.SalonFactory.Client.Drawing.GraphicsUtil.GetStringSize(address, new Font(font, hToAddressFontSize), g.PageUnit).Height;

												g.DrawString(address, new Font(font, hToAddressFontSize), Brushes.Black, new RectangleF(this.startX, startY2 - stringHeight, this.DrawWidth, stringHeight), vFormat);
										}
								}
						}

						// The using block has already disposed the Graphics; only the finished
						// bitmap is kept.
						this.Image = img;
						this.isDrawing = false;
				}

				/// <summary>
				/// 切手貼付欄を描画します。
				/// </summary>
				/// <param name="g"></param>
				private void DrawKitteArea(Graphics g)
				{
						// Draws the stamp box with a red outline for Nenga and black otherwise.
						// Here the pen width is scaled with the card, unlike the fixed widths used
						// in the postal code boxes.
						Pen pen = new Pen(this.postCardType == PostCardType.Nenga ? Color.Red : Color.Black);
						pen.Width = this.GetAdjustValue(0.3f);
						g.DrawRectangle(pen, this.GetAdjustValue(8.5f), this.GetAdjustValue(7f), this.GetAdjustValue(20f), this.GetAdjustValue(22.5f));

						//描画が年賀葉書の場合
						if (this.postCardType == PostCardType.Nenga)
						{
								// Nenga cards get a second red box below the stamp box, with two
								// characters stacked on separate lines and centred.
								g.DrawRectangle(pen, this.GetAdjustValue(12.2f), this.GetAdjustValue(33f), this.GetAdjustValue(12f), this.GetAdjustValue(22.5f));
								g.DrawString("年" + Environment.NewLine + "賀", new Font("MS UI Gothic", this.GetAdjustValue(12f)), Brushes.Red, new RectangleF(this.GetAdjustValue(12.2f), this.GetAdjustValue(33f), this.GetAdjustValue(12f), this.GetAdjustValue(22.5f)), Cloud.SalonFactory.Client.Drawing.GraphicsUtil.CenterStringFormat);
						}

				}

				/// <summary>
				/// 宛名郵便番号欄を描画します。
				/// </summary>
				/// <param name="g"></param>
				private void DrawToAddressNumberArea(Graphics g)
				{
						// The digits use the postal number font from
						// ResourceManager.PostCardConfig, not this control's config, at a scaled
						// 18-point size.
						Font font = new Font(ResourceManager.PostCardConfig.AddressNumFont, this.GetAdjustValue(18));
						SizeF stringSize = g.MeasureString("0", font);

						float startX = this.GetAdjustValue(43.8f);
						float startY = this.GetAdjustValue(11f);
						float boxWidth = this.GetAdjustValue(6.5f);
						float boxHeight = this.GetAdjustValue(9f);

						Pen pen = new Pen(Color.Red);
						// Pen widths of 0.6 and 0.3 here are plain millimetres and are not scaled
						// by hiritu.
						pen.Width = 0.6f;
						// Each of the three boxes is shifted by an extra 0.4 mm times its index.
						// At scale 1 they start at 43.8, 50.7 and 57.6 mm, and startX ends at 63.3
						// mm.
						for (int i = 0; i < 3; i++)
						{
								RectangleF layout = new RectangleF(startX + i * this.GetAdjustValue((float)0.4), startY, boxWidth, boxHeight);
								g.DrawRectangle(pen, layout.X, layout.Y, layout.Width, layout.Height);
								g.DrawString("0", font, Brushes.Black, layout, Cloud.SalonFactory.Client.Drawing.GraphicsUtil.CenterStringFormat);
								startX += boxWidth;
						}

						// A line joins the two groups, running from just past the third box (63.9
						// mm at scale 1) to the second group's start at 66.8 mm.
						g.DrawLine(pen, startX + pen.Width, this.GetAdjustValue(15.1f), this.GetAdjustValue(66.8f), this.GetAdjustValue(15.1f));

						startX = this.GetAdjustValue(66.8f);
						startY = this.GetAdjustValue(11f) + 0.3f;
						// The second group uses a thinner pen and starts 0.3 mm lower, with boxes
						// 0.3 mm shorter.
						pen.Width = 0.3f;

						for (int i = 0; i < 4; i++)
						{
								// Each box is shifted by its index times the pen width plus a
								// scaled 0.2 mm, which is 0.5 mm per box at scale 1.
								RectangleF layout = new RectangleF(startX + (i * (pen.Width + this.GetAdjustValue(0.2f))), startY, boxWidth, boxHeight - pen.Width);
								g.DrawRectangle(pen, layout.X, layout.Y, layout.Width, layout.Height);
								g.DrawString("0", font, Brushes.Black, layout, Cloud.SalonFactory.Client.Drawing.GraphicsUtil.CenterStringFormat);
								startX += boxWidth;
						}

				}

				/// <summary>
				/// 差出人郵便番号欄を描画します。
				/// </summary>
				/// <param name="g"></param>
				private void DrawFromAddressNumberArea(Graphics g)
				{
						Font font = new Font(ResourceManager.PostCardConfig.AddressNumFont, this.GetAdjustValue(12));
						SizeF stringSize = g.MeasureString("0", font);

						float startX = this.GetAdjustValue(5.5f);
						// Same vertical position as endY in DrawPostCard, which keeps the sender
						// text above these boxes.
						float startY = this.GetAdjustValue(this.postCardType == PostCardType.Nenga || this.postCardType == PostCardType.Shochumimai ? 128.18f : 137f);
						float boxWidth = this.GetAdjustValue(4.5f);
						float boxHeight = this.GetAdjustValue(6.5f);

						Pen pen = new Pen(Color.Red, 0.3f);
						pen.DashStyle = DashStyle.Dash;

						//差出人郵便番号取得開始
						string fromNum = ResourceManager.Shop.Address.Number.ToString("");

						//取得できている場合、描画を行う
						for (int i = 0; i < 7; i++)
						{
								RectangleF layout = new RectangleF(startX, startY, boxWidth, boxHeight);
								g.DrawRectangle(pen, layout.X, layout.Y, layout.Width, layout.Height);
								// The i-th character is drawn only when the number string is long
								// enough. A shorter string leaves the last boxes blank, and
								// characters past the seventh are not drawn.
								if (fromNum.Length - 1 >= i)
								{
										g.DrawString(fromNum[i].ToString(), font, Brushes.Black, layout, Cloud.SalonFactory.Client.Drawing.GraphicsUtil.CenterStringFormat);
								}
								startX += boxWidth;
								// A scaled 1 mm gap separates the first three boxes from the last
								// four.
								if (i == 2)
								{
										startX += this.GetAdjustValue(1);
								}
						}
				}

				/// <summary>
				/// 指定した大きさのmmの数値を、指定したサイズに変換した際の筆倍率を取得します。
				/// </summary>
				/// <param name="f"></param>
				/// <returns></returns>
				private float GetAdjustValue(float f)
				{
						// Scales a millimetre value on the 100 mm card to this control; for
						// example, with hiritu 0.5, 92.5 mm becomes 46.25 mm. The result is 0
						// before the first resize.
						return f * this.hiritu;
				}

				/// <summary>
				/// 帳票の文字サイズを取得します。
				/// </summary>
				/// <param name="fontFamily">フォントタイプ</param>
				/// <param name="fontSize">フォントサイズ</param>
				/// <returns></returns>
				private SizeF GetReportCharSize(string fontFamily, float fontSize)
				{
						// Measures on the control's own Graphics in millimetres, so results are in
						// the same unit used for drawing.
						Graphics g = this.CreateGraphics();
						g.PageUnit = GraphicsUnit.Millimeter;
						SizeF charSize = g.MeasureString("Ｗ", new Font(fontFamily, fontSize));

						// The measured full-width character is scaled by 0.89 in both directions,
						// so 5 mm becomes 4.45 mm. Callers use Height as the per-character step of
						// vertical text and Width as the column width.
						return new SizeF(charSize.Width * (float)0.89, charSize.Height * (float)0.89);
				}

				/// <summary>
				/// 文章を指定したサイズに収めるための文字サイズを取得します。
				/// </summary>
				/// <param name="texts">描画する文字列リスト</param>
				/// <param name="max">描画を行う領域の大きさ</param>
				/// <param name="charSize">文字一つに付き必要となるサイズ（文字サイズ・余白のサイズ）</param>
				/// <param name="g">文字列描画先</param>
				/// <param name="fontFamily">フォント種別</param>
				/// <param name="fontSize">フォントサイズ</param>
				/// <param name="isVertical">縦書きの場合はtrue、横書きの場合はfalse</param>
				/// <returns></returns>
				private float GetAdjustFontSize(IList<string> texts, float max, float charSize, Graphics g, string fontFamily, float fontSize, bool isVertical)
				{
						// Picks the one text that needs the most room: by character count in
						// vertical mode, by measured width in horizontal mode. On a tie the
						// earlier text is kept.
						string text = "";
						Font font = new Font(fontFamily, fontSize);
						foreach (string txt in texts)
						{
								if (isVertical)
								{
										if (text.Length < txt.Length)
										{
												text = txt;
										}
								}
								else
								{
										SizeF stringSize = g.MeasureString(text, font);

										if (stringSize.Width < g.MeasureString(txt, font).Width)
										{
												text = txt;
										}
								}
						}

						// The vertical length is charSize times the character count; the
						// horizontal width is measured directly, so charSize is never used in
						// horizontal mode.
						float requredWidth;
						if (!isVertical)
						{
								requredWidth = g.MeasureString(text, font).Width;
						}
						else
						{
								requredWidth = charSize * text.Length;
						}

						// Lowers the size by a scaled 0.5 step, re-measuring each time, while the
						// text still reaches or exceeds max. For example, 25 vertical characters
						// at 4.45 mm need 111.25 mm against a 105 mm area, so the size drops until
						// the new height times 25 is below 105.
						for (float checkWidth = requredWidth; checkWidth >= max; )
						{
								// Stops once the size is at or below one step, so the result can
								// still overflow max rather than reach zero.
								if (fontSize <= this.GetAdjustValue(0.5f))
								{
										break;
								}

								fontSize -= this.GetAdjustValue(0.5f);
								if (isVertical)
								{
										charSize = this.GetReportCharSize(fontFamily, fontSize).Height;
										checkWidth = charSize * text.Length;
								}
								else
								{
										font = new Font(fontFamily, fontSize);
										checkWidth = g.MeasureString(text, font).Width;
								}
						}
						// Returns the starting size when no shrinking was needed, and callers
						// compare against it to decide whether to re-measure. An empty list leaves
						// the text empty, which in vertical mode gives a required length of 0.
						return fontSize;
				}


				private void PostCardPreview_SizeChanged(object sender, EventArgs e)
				{
						Graphics g = this.CreateGraphics();
						// Divides the width in millimetres by the 100 mm card width; for example,
						// 378 px at 96 DPI is 378 / 96 × 25.4 ≈ 100 mm, so hiritu ≈ 1.
						this.hiritu = this.Width / g.DpiX * 25.4f / POSTCARD_WIDTH;
						// Forces the 148.8 mm card proportion: at 96 DPI and hiritu 1 the height
						// becomes 148.8 / 25.4 × 96 ≈ 562 px. Setting Height raises SizeChanged
						// again, but the width is unchanged, so hiritu comes out the same.
						this.Height = (int)(POSTCARD_HEIGHT / 25.4f * g.DpiY * hiritu);
						g.Dispose();

						this.DrawPostCard();
				}

				/// <summary>
				/// 差出人名を取得します。
				/// </summary>
				/// <returns></returns>
				private string GetFromName()
				{
						// An employee code takes priority over the free-text name. An unknown code
						// gives an empty string, which the callers treat as nothing to draw.
						if (this.config.FromEmployeeCode != "")
						{
								EmployeeDao dao = EmployeeDao.Create();
								Employee employee = dao.GetEmployee(this.config.FromEmployeeCode);
								if (employee != null)
								{
										return employee.Name.ToString();
								}
								else
								{
										return "";
								}
						}
						else
						{
								return this.config.FromFreeName;
						}
				}


				/// <summary>
				/// Chooses the background from the config's kind code rather than postCardType, and
				/// stretches it to the control's full size with bicubic interpolation; DrawPostCard
				/// instead draws the image at its own size.
				/// </summary>
				private Image GetBackgroundImage()
				{
						Image img = new Bitmap(this.Width, this.Height);
						Image imgBack;

						//背景画像の種類を決定
						switch (this.config.PostCardKind)
						{
								case "Y":
										imgBack = Cloud.SalonFactory.Main.Properties.Resources.PostCardNenga;
										break;

								case "S":
										imgBack = Cloud.SalonFactory.Main.Properties.Resources.PostCardShochumimai;
										break;

								default:
										imgBack = Cloud.SalonFactory.Main.Properties.Resources.PostCardNormal;
										break;
						}

						//背景画像の描画
						using (Graphics g = Graphics.FromImage(img))
						{
								g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
								g.DrawImage(imgBack, 0, 0, img.Width, img.Height);
						}

						return img;
				}

		}
}
