/*
 * Base class for raster file formats that turns the abstract per-format steps into full load, save
 * and query operations. To load, RP reads a page header (IY), UP builds an empty page from it, SP
 * copies the compression into its metadata, and TP fills the pixels once the bitmap is allocated;
 * tiled formats go through MQ, which reads tiles one by one with VP and merges them into one page.
 * To save, NP rasterizes and license-checks the page before calling the format's EQ. CQ supplies
 * the file-level header (KY) that FP, OQ and the multi-page loaders use for metadata and the page
 * count.
 */
namespace A
{
    abstract class LY : HY
    {
        /// <summary>
        /// Reads the header of page setImageNumber from x; the base six-argument RP overload
        /// forwards here, so a format only has to implement this one.
        /// </summary>
        public abstract IY RP(
            WDB x,
            int setImageNumber,
            bool setLoadTags,
            BY pWorkArea);

        /// <summary>
        /// Fills the pixels of pResult from x; KQ calls it only after it has set the palette and
        /// allocated the bitmap.
        /// </summary>
        public abstract void TP(
            ImageGear.Core.ImGearRasterPage pResult,
            WDB x,
            IY pHeader);

        /// <summary>
        /// Builds the page shell (size, color space, metadata) from a header; KQ uses it for the
        /// whole page, and MQ uses it as the reusable one-tile buffer.
        /// </summary>
        public abstract ImageGear.Core.ImGearRasterPage UP(
            IY pHeader);

        /// <summary>
        /// Writes one raster page; NP calls it once the page is rasterized and license-checked.
        /// </summary>
        public abstract void EQ(
            ImageGear.Core.ImGearRasterPage im, 
            WDB x, 
            int imageNumber, 
            ImageGear.Formats.ImGearCompressions compression, 
            ImageGear.Formats.ImGearSavingModes savingMode, 
            ImageGear.Formats.ImGearSaveOptions saveOptions, 
            BY pWorkArea);

        /// <summary>
        /// Builds the save header for im, or returns null when the page can't be saved with these
        /// settings; CP relies on that null to answer false.
        /// </summary>
        public abstract XY GQ(
            ImageGear.Core.ImGearRasterPage im, 
            BY pWorkArea, 
            ImageGear.Formats.ImGearCompressions compression, 
            ImageGear.Formats.ImGearSaveOptions saveOptions, bool checkBitmapToSaveSupport);

        protected LY()
        {
        }

        #region LoadFile_core methods

        /// <summary>
        /// Default ignores the cancel object and load options and forwards to the four-argument RP;
        /// formats that honor them override this.
        /// </summary>
        public virtual IY RP(
            WDB x, 
            int imageNumber, 
            bool loadTags, 
            BY s, 
            CY cansel, 
            ImageGear.Formats.ImGearLoadOptions loadOptions)
        {
            return RP(x, imageNumber, loadTags, s);
        }

        #endregion

        #region GetHeader

        /// <summary>
        /// Returns a metadata head that wraps the file-level metadata from CQ, or null after a
        /// warning when CQ or its N is null.
        /// </summary>
        public override ImageGear.Core.ImGearMetadataHead FP(
            WDB x, 
            ImageGear.Formats.ImGearLoadOptions loadOptions)
        {
            ImageGear.Core.ImGearMetadataHead head = null;
            // Reads the file header for reading, with a fresh work area from PP; with the base CQ
            // this is always null, so formats that don't override CQ always take the warning
            // branch.
            KY h = CQ(x, true, PP());
            if (h != null)
            {
                if (h.N != null)
                {
                    head = new ImageGear.Core.ImGearMetadataHead(h.N.Format);
                    head.Child = h.N;
                }
                else
                {
                    ImageGear.Core.ImGearWarning.D(ImageGear.Core.ImGearErrorCodes.INVALID_HEADER_FOR_FORMAT,
                        UFB.B(6243));
                }
            }
            else
            {
                ImageGear.Core.ImGearWarning.D(ImageGear.Core.ImGearErrorCodes.INVALID_HEADER_FOR_FORMAT,
                    UFB.B(6292));
            }

            return head;
        }

        /// <summary>
        /// Returns a metadata head built from page imageNumber's own header, or null after a
        /// warning when VO rejects the stream or no usable header is found.
        /// </summary>
        public override ImageGear.Core.ImGearMetadataHead GP(
            WDB x,
            int imageNumber,
            ImageGear.Formats.ImGearLoadOptions svLoadOptions)
        {
            ImageGear.Core.ImGearMetadataHead head = null;
            if (svLoadOptions == null)
            {
                svLoadOptions = new ImageGear.Formats.ImGearLoadOptions();
            }
            // A fresh cancel object goes to VO by ref, and VO may replace it before RP gets it.
            CY cansel = new CY();
            // Saved before VO runs so that both branches can hand the same value back to OB
            // afterwards.
            var lastOffset = x.GB;
            if (VO(x, svLoadOptions, ref cansel))
            {
                // Restores the saved position before RP, so the header is read from where VO
                // started and not from wherever VO stopped.
                x.OB(lastOffset, SDB.A);
                IY pHeader = RP(x, imageNumber, true, PP(), cansel, svLoadOptions);
                if (pHeader != null)
                {
                    if (pHeader.AL != null)
                    {
                        head = new ImageGear.Core.ImGearMetadataHead(pHeader.AL.Format);
                        head.Child = pHeader.AL;
                    }
                    else
                    {
                        ImageGear.Core.ImGearWarning.D(ImageGear.Core.ImGearErrorCodes.INVALID_HEADER_FOR_FORMAT, 
                            UFB.B(6337));
                    }
                }
                else
                {
                    ImageGear.Core.ImGearWarning.D(ImageGear.Core.ImGearErrorCodes.INVALID_HEADER_FOR_FORMAT, 
                        UFB.B(6402));
                }
            }
            else
            {
                // The same restore happens on rejection, so a failed check doesn't leave x moved
                // for the caller.
                x.OB(lastOffset, SDB.A);
            }

            return head;
        }
        #endregion

        #region ReadFile

        /// <summary>
        /// Copies the header's compression into the page metadata; pages without metadata are left
        /// as they are.
        /// </summary>
        public virtual void SP(
            ImageGear.Core.ImGearRasterPage pResult,
            IY pHeader)
        {
            if (pResult.Metadata != null)
            {
                pResult.Metadata.Common.Compression = pHeader.ZK;
            }
        }

        /// <summary>
        /// Reads the tile at originTile into pResult; MQ calls it once for every tile when pixel
        /// data is requested, so a format whose WP returns true needs to override this base
        /// version, which throws.
        /// </summary>
        public virtual void VP(
            ImageGear.Core.ImGearRasterPage pResult,
            WDB x,
            IY pHeader,
            ImageGear.Core.IImGearPoint originTile)
        {
            ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.NOT_IMPLEMENTED_YET, UFB.B(6461));
        }

        /// <summary>
        /// Whether the page described by pHeader is tiled; the base answer false sends every KP
        /// load down the plain KQ path.
        /// </summary>
        public virtual bool WP(
            IY pHeader)
        {
            return false;
        }

        /// <summary>
        /// Full page size in pixels for tiled reading; LQ uses it to count tiles and to clip the
        /// last row and column.
        /// </summary>
        public virtual ImageGear.Core.ImGearSize XP(IY pHeader)
        {
            return new ImageGear.Core.ImGearSize(){cY = 0, cX = 0};
        }

        /// <summary>
        /// Tile size in pixels; the zero default makes MQ fall back to KQ and gives LQ zero tiles.
        /// </summary>
        public virtual ImageGear.Core.ImGearSize YP(IY pHeader)
        {
            return new ImageGear.Core.ImGearSize(){cY = 0, cX = 0};
        }

        #endregion

        #region LoadThumbnail

        /// <summary>
        /// Reads a thumbnail header; the null default makes LP fail with THUMBNAIL_NOT_PRESENT.
        /// </summary>
        public virtual JY ZP(
            WDB x,
            int setImageNumber,
            bool setLoadTags,
            BY pWorkArea)
        {
            return null;
        }

        public virtual void AQ(
            ImageGear.Core.ImGearRasterPage pResult,
            WDB x,
            JY pThumbnailHeader)
        {
        }

        /// <summary>
        /// Builds the thumbnail page shell from its header; LP allocates it and then has AQ fill
        /// it.
        /// </summary>
        public virtual ImageGear.Core.ImGearRasterPage BQ(JY pThumbnailHeader)
        {
            return null;
        }
        #endregion

        #region PutHeader

        /// <summary>
        /// Returns the file-level header, whose L is the page count and whose N is the metadata;
        /// the null default makes FP warn and makes OQ treat the file as one page.
        /// </summary>
        public virtual KY CQ(
            WDB x,
            bool forRead,
            BY s)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Loads a page without tiling: header to page shell, metadata format synced from the
        /// child, compression set, and then pixels only when MY.B is set and both dimensions are
        /// positive. Without MY.B only the unallocated shell with its metadata comes back.
        /// </summary>
        private ImageGear.Core.ImGearPage KQ(
            WDB x, 
            IY pHeader, 
            MY readFlags)
        {
            ImageGear.Core.ImGearRasterPage page = UP(pHeader);
            if (page.Metadata != null)
            {
                if (page.Metadata.Child != null)
                {
                    page.Metadata.Format = page.Metadata.Child.Format;
                }
            }

            SP(page, pHeader);

            if ((readFlags & MY.B) != 0)
            {
                if (page.DIB.Width > 0)
                {
                    if (page.DIB.Height > 0)
                    {
                        // The palette must be set before AllocateImage, since TP writes into the
                        // bitmap allocated here.
                        page.DIB.Palette = pHeader.CL;
                        page.DIB.AllocateImage();
                        TP(page, x, pHeader);
                    }
                }
            }

            return page;
        }

        /// <summary>
        /// Returns the pixel size of the block of tiles that nextTilesRect selects (inclusive tile
        /// indices), or the whole page size when the rectangle is all zeros.
        /// </summary>
        public ImageGear.Core.ImGearSize LQ(IY pHeader, ImageGear.Core.ImGearRectangle nextTilesRect)
        {
            ImageGear.Core.ImGearSize pageSize = XP(pHeader);
            ImageGear.Core.ImGearSize tileSize = YP(pHeader);
            // Tile counts round up so that a partial last row or column counts, e.g. a height of
            // 700 with 256-pixel tiles gives 2 + 1 = 3 rows; a zero tile size gives 0.
            int yTiles = tileSize.cY == 0 ? 0 : pageSize.cY/tileSize.cY + (pageSize.cY%tileSize.cY > 0 ? 1 : 0);
            int xTiles = tileSize.cX == 0 ? 0 : pageSize.cX/tileSize.cX + (pageSize.cX%tileSize.cX > 0 ? 1 : 0);

            // Example with a 1000x700 page and 256x256 tiles (4x3 tiles), Left=1, Top=0, Right=2,
            // Bottom=1: cY = 2*256 = 512, then minus 0 = 512; cX = 3*256 = 768, then minus 256 =
            // 512. When the block reaches the last row or column, that side keeps the real page
            // edge instead of a multiple of the tile size.
            if (nextTilesRect.Left != 0 || nextTilesRect.Right != 0 || nextTilesRect.Top != 0 || nextTilesRect.Bottom != 0)
            {
                if (nextTilesRect.Bottom + 1 < yTiles)
                {
                    pageSize.cY = (nextTilesRect.Bottom + 1)*tileSize.cY;
                }

                pageSize.cY = pageSize.cY - nextTilesRect.Top*tileSize.cY;

                if (nextTilesRect.Right + 1 < xTiles)
                {
                    pageSize.cX = (nextTilesRect.Right + 1)*tileSize.cX;
                }

                pageSize.cX = pageSize.cX - nextTilesRect.Left*tileSize.cX;
            }

            return pageSize;
        }

        /// <summary>
        /// Loads a tiled page by reading its tiles into one shared tile buffer and merging each
        /// into a result page sized for the selected block; non-tiled pages and pages with a zero
        /// tile area go to KQ.
        /// </summary>
        private ImageGear.Core.ImGearPage MQ(
            WDB x, 
            IY pHeader, 
            MY readFlags,
            ImageGear.Formats.ImGearLoadOptions loadOptions)
        {
            ImageGear.Core.ImGearRasterPage result = null;

            if (!WP(pHeader))
            {
                return KQ(x, pHeader, readFlags);
            }

            ImageGear.Core.ImGearSize tileSize = YP(pHeader);

            // image is not tiled
            if (tileSize.cX * tileSize.cY == 0)
            {
                return KQ(x, pHeader, readFlags);
            }

            // This tile page is allocated once and overwritten by VP for each tile.
            ImageGear.Core.ImGearRasterPage pageTile = UP(pHeader);
            pageTile.DIB.Palette = pHeader.CL;
            pageTile.DIB.AllocateImage();

            int stitchedPageHeight = 0;
            int stitchedPageWidth = 0;

            // For TIF, TilesToStitch is read as an inclusive range of tile indices clipped by LQ.
            // For other formats only its Width and Height are used, as tile counts, so for example
            // 2x3 tiles of 256 pixels give 512x768.
            if (ID == ImageGear.Formats.ImGearFormats.TIF)
            {
                var nextTilesAndPageSize = LQ(pHeader, loadOptions.TilesToStitch);

                stitchedPageHeight = nextTilesAndPageSize.cY;
                stitchedPageWidth = nextTilesAndPageSize.cX;
            }
            else
            {
                stitchedPageHeight = tileSize.cY*loadOptions.TilesToStitch.Height;
                stitchedPageWidth = tileSize.cX*loadOptions.TilesToStitch.Width;
            }

            // The result takes its color space and channel depths from the tile, so merged tiles
            // match the result bitmap.
            result = new ImageGear.Core.ImGearRasterPage(stitchedPageWidth, stitchedPageHeight, pageTile.DIB.ColorSpace, pageTile.DIB.ChannelDepths, false);
            ImageGear.Core.ImGearDIB.N(result.DIB, pageTile.DIB);

            if (result.Metadata != null)
            {
                if (pageTile.Metadata != null)
                {
                    result.Metadata.Child = pageTile.Metadata.Child.Clone();
                }
                if (result.Metadata.Child != null)
                {
                    result.Metadata.Format = result.Metadata.Child.Format;
                }
            }

            // SP runs on the result as well, so the stitched page reports the same compression as
            // a single-page load.
            SP(result, pHeader);

            if ((readFlags & MY.B) != 0)
            {
                if (pageTile.DIB.Width > 0)
                {
                    if (pageTile.DIB.Height > 0)
                    {
                        result.DIB.AllocateImage();
                        ImageGear.Core.ImGearPoint tileOrigin = new ImageGear.Core.ImGearPoint(0, 0);
                        // Counts round up here as in LQ, e.g. a stitched width of 600 with
                        // 256-pixel tiles gives 3 columns, and the last one is merged partly
                        // outside the result.
                        int xTiles = stitchedPageWidth/tileSize.cX + (stitchedPageWidth%tileSize.cX > 0 ? 1 : 0);
                        int yTiles = stitchedPageHeight/tileSize.cY + (stitchedPageHeight%tileSize.cY > 0 ? 1 : 0);

                        // Tile indices start at the block's Left column and Top row; i and j count
                        // columns and rows of the result, and each tile is merged at i and j times
                        // the tile buffer's width and height.
                        int lowYFrame = loadOptions.TilesToStitch.Left;

                        for (int i = 0; i < xTiles; i++)
                        {
                            int lowXFrame = loadOptions.TilesToStitch.Top;

                            for (int j = 0; j < yTiles; j++)
                            {
                                tileOrigin.X = lowYFrame;
                                tileOrigin.Y = lowXFrame;
                                VP(pageTile, x, pHeader, tileOrigin);

                                ImageGear.Processing.ImGearRasterProcessing.Merge(result, pageTile,
                                    i*pageTile.DIB.Width, j*pageTile.DIB.Height,
                                    ImageGear.Processing.ImGearMergeModes.OVER);

                                lowXFrame++;
                            }

                            lowYFrame++;
                        }
                    }
                }
            }

            return result;
        }

        public override ImageGear.Core.ImGearPage KP(
            WDB x,
            int imageNumber,
            MY readFlags,
            BY s)
        {
            // Single-page load without tiling: loads tags when MY.A is set and always goes through
            // KQ, with a fresh cancel object and default load options.
            IY pHeader = RP(x, imageNumber, ((readFlags & MY.A) != 0), s, new CY(), new ImageGear.Formats.ImGearLoadOptions());
            return KQ(x, pHeader, readFlags);
        }

        /// <summary>
        /// Full load: reads the header and then takes the tiled path through MQ when WP says so, or
        /// KQ otherwise.
        /// </summary>
        public override ImageGear.Core.ImGearPage KP(
            WDB x,
            int imageNumber,
            MY readFlags,
            BY s,
            CY cansel,
            ImageGear.Formats.ImGearLoadOptions loadOptions)
        {
            // When options are given and S returns false against a fresh default set, the caller's
            // cancel object is replaced with a new one.
            if (loadOptions != null && !loadOptions.S(new ImageGear.Formats.ImGearLoadOptions()))
            {
                cansel = new CY();
            }
            IY pHeader = RP(x, imageNumber, ((readFlags & MY.A) != 0), s, cansel, loadOptions);

            ImageGear.Core.ImGearPage result = null;

            if (WP(pHeader))
            {
                // MQ reads TilesToStitch from the options, so null options are replaced with a set
                // for this format that has thumbnail loading turned off.
                if (loadOptions == null)
                {
                    loadOptions = new ImageGear.Formats.ImGearLoadOptions();
                    loadOptions.Format = ID;
                    loadOptions.ThumbnailLoading = false;
                }

                result = MQ(x, pHeader, readFlags, loadOptions);
            }
            else
            {
                result = KQ(x, pHeader, readFlags);
            }

            // Pages whose bitmap is empty, as when MY.B is not set, skip the after-load update.
            if (result != null)
            {
                if (!result.DIB.IsEmpty())
                {
                    UpdatePageInformationAfterLoad((ImageGear.Core.ImGearRasterPage) result, pHeader);
                }
            }

            return result;
        }

        /// <summary>
        /// Hook for formats to adjust the loaded page from its header; it runs only for pages that
        /// hold pixel data, and the base does nothing.
        /// </summary>
        public virtual void UpdatePageInformationAfterLoad(ImageGear.Core.ImGearRasterPage page, IY pHeader)
        {
        }
        
        #region WriteFile

        public virtual void EQ(
            ImageGear.Core.ImGearRasterPage im, 
            WDB x, 
            int imageNumber, 
            ImageGear.Formats.ImGearCompressions compression, 
            ImageGear.Formats.ImGearSavingModes savingMode, 
            ImageGear.Formats.ImGearSaveOptions saveOptions,
            BY pWorkArea,
            XY header)
        {
        }

        /// <summary>
        /// Converts any page to a raster page for saving: raster pages pass through unchanged, and
        /// vector pages are rasterized with the bit depth and scale from raster save options when
        /// given, or with Rasterize otherwise. Any other kind of page raises
        /// PARAMETER_HAS_INVALID_VALUE.
        /// </summary>
        public static ImageGear.Core.ImGearRasterPage NQ(ImageGear.Core.ImGearPage im, 
            ImageGear.Formats.ImGearSaveOptions saveOptions)
        {
            if (im is ImageGear.Core.ImGearRasterPage)
            {
                return (ImageGear.Core.ImGearRasterPage) im;
            }

            if (im is ImageGear.Core.ImGearVectorPage)
            {
                ImageGear.Core.ImGearVectorPage vp = (ImageGear.Core.ImGearVectorPage) im;
                var svOpt = saveOptions as ImageGear.Formats.ImGearRasterSaveOptions;
                if (svOpt != null)
                {
                    return vp.EC(svOpt.BitDepth, svOpt.ScaleX,
                        svOpt.ScaleY);
                }
                return vp.Rasterize();
            }

            ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
                UFB.B(6514));


            return null;
        }

        public override void NP(
            ImageGear.Core.ImGearPage im, 
            WDB x, 
            int imageNumber, 
            ImageGear.Formats.ImGearCompressions compression, 
            ImageGear.Formats.ImGearSavingModes savingMode, 
            ImageGear.Formats.ImGearSaveOptions saveOptions, 
            BY pWorkArea)
        {
            // Rasterizing comes first, so both license steps and EQ see a raster page.
            ImageGear.Core.ImGearPage img = NQ(im, saveOptions);

            bool check = true;
            // Both checks are on when saveOptions is null; with the save check off, the rasterized
            // page goes to EQ without passing through H.
            bool license = true;
            if (saveOptions != null)
            {
                check = saveOptions.IsTransformLicenseCheckEnabled;
                license = saveOptions.IsSaveLicenseCheckEnabled;
            }
            ImageGear.Core.ImGearLicense.G(check);

            ImageGear.Core.ImGearPage img2 = null;
            if (license)
            {
                img2 = ImageGear.Core.ImGearLicense.H(img);
            }
            else
            {
                img2 = img;
            }

            EQ((ImageGear.Core.ImGearRasterPage) img2, x, imageNumber, compression, savingMode,
                saveOptions, pWorkArea);
        }
        #endregion

        /// <summary>
        /// Loads the thumbnail of page setImageNumber: ZP reads its header and BQ builds the page,
        /// and only with MY.B is the bitmap given the palette, allocated and filled by AQ.
        /// </summary>
        public override ImageGear.Core.ImGearRasterPage LP(WDB x, int setImageNumber, MY readFlags, BY pWorkArea)
        {
            JY jY = ZP(x, setImageNumber, ((readFlags & MY.A) != 0), pWorkArea);

            if (jY == null)
            {
                ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.THUMBNAIL_NOT_PRESENT);
            }

            ImageGear.Core.ImGearRasterPage pResult = BQ(jY);

            if ((readFlags & MY.B) != 0)
            {
                pResult.DIB.Palette = jY.CL;
                pResult.DIB.AllocateImage();

                AQ(pResult, x, jY);
            }

            return pResult;
        }

        /// <summary>
        /// Loads a range of pages into a new document after OQ has clamped the range; each page
        /// uses the four-argument KP, so neither tiling nor cancel applies here.
        /// </summary>
        public override ImageGear.Core.ImGearDocument MP(
            WDB x,
            int firstImage,
            int countImages,
            MY readFlags,
            BY s)
        {
            int firstImageToLoad, countImagesToLoad;

            ImageGear.Core.ImGearDocument doc = new ImageGear.Core.ImGearDocument();

            OQ(x, doc, readFlags, s, firstImage, countImages, out firstImageToLoad, out countImagesToLoad);

            ImageGear.Core.ImGearPage page = null;
            for (int i = firstImageToLoad;
                i < firstImageToLoad + countImagesToLoad;
                i++)
            {
                page = KP(x, i, readFlags, s);

                int newPos = doc.Pages.Add(page);
            }
            return doc;
        }

        /// <summary>
        /// Fills the document metadata from the file header when MY.A is set, and clamps the
        /// requested range to the page count. For example, with 5 pages, firstImage 7 and
        /// countImages 3 give first 4 and count 1, while firstImage -2 and countImages -1 give
        /// first 0 and count 5.
        /// </summary>
        private void OQ(WDB x, ImageGear.Core.ImGearDocument doc, MY readFlags, BY s, int firstImage,
            int countImages, out int firstImageToLoad, out int countImagesToLoad)
        {
            int imageCount = 0;
            KY pHeader = CQ(x, ((readFlags & MY.A) != 0), s);
            if (pHeader != null)
            {
                imageCount = pHeader.L;

                if ((readFlags & MY.A) != 0)
                {
                    if (doc.Metadata != null)
                    {
                        doc.Metadata.Child = pHeader.N;

                        if (doc.Metadata.Child != null)
                        {
                            doc.Metadata.Format = doc.Metadata.Child.Format;
                        }
                    }
                }
            }
            else
            {
                // Without a file header the file is treated as holding exactly one page.
                imageCount = 1;
            }

            if (firstImage < 0)
            {
                firstImageToLoad = 0;
            }
            else if (firstImage >= imageCount)
            {
                firstImageToLoad = imageCount - 1;
            }
            else
            {
                firstImageToLoad = firstImage;
            }

            // A negative count means every page from the first one to the end.
            if (countImages < 0 ||
                countImages > imageCount - firstImageToLoad)
            {
                countImagesToLoad = imageCount - firstImageToLoad;
            }
            else
            {
                countImagesToLoad = countImages;
            }
        }

        /// <summary>
        /// Same as the other MP, except that each page is loaded through the full KP with the
        /// shared cancel object and default load options, which allows tiled loading.
        /// </summary>
        public override ImageGear.Core.ImGearDocument MP(
            WDB x,
            int firstImage,
            int countImages,
            MY readFlags,
            BY s,
            CY cansel)
        {
            int firstImageToLoad, countImagesToLoad;

            ImageGear.Core.ImGearDocument doc = new ImageGear.Core.ImGearDocument();

            OQ(x, doc, readFlags, s, firstImage, countImages, out firstImageToLoad, out countImagesToLoad);

            ImageGear.Core.ImGearPage page = null;
            for (int i = firstImageToLoad;
                i < firstImageToLoad + countImagesToLoad;
                i++)
            {
                page = KP(x, i, readFlags, s, cansel, new ImageGear.Formats.ImGearLoadOptions());
                doc.Pages.Add(page);
            }

            return doc;
        }

        /// <summary>
        /// Saves every page of the document in turn with consecutive image numbers starting at
        /// imageNumber.
        /// </summary>
        public override void OP(ImageGear.Core.ImGearDocument im, WDB x, int imageNumber,
            ImageGear.Formats.ImGearCompressions compression, ImageGear.Formats.ImGearSavingModes savingMode,
            ImageGear.Formats.ImGearSaveOptions saveOptions, BY pWorkArea)
        {
            if (ID == ImageGear.Formats.ImGearFormats.TIF)
            {
                // For TIF in OVERWRITE or APPEND mode, two entries are stored in x.O before any
                // page is written: a true flag and the document's page count.
                if (savingMode == ImageGear.Formats.ImGearSavingModes.OVERWRITE ||
                    savingMode == ImageGear.Formats.ImGearSavingModes.APPEND)
                {
                    x.O[UFB.B(6561)] = true;
                    x.O[UFB.B(6598)] = im.Pages.Count;
                }
            }

            for (int i = 0;
                i < im.Pages.Count;
                i++)
            {
                long pos = x.OB(0, SDB.A);
                NP(im.Pages[i], x, imageNumber + i, compression, savingMode, saveOptions, pWorkArea);

                // Only the first page is written in OVERWRITE mode, and later pages are appended,
                // so they don't replace the pages already written.
                if (savingMode == ImageGear.Formats.ImGearSavingModes.OVERWRITE)
                {
                    savingMode = ImageGear.Formats.ImGearSavingModes.APPEND;
                }
            }
        }

        #region CanSave

        /// <summary>
        /// Reports whether a raster page can be saved by building a save header through GQ without
        /// the bitmap support check; vector pages get false here even though NP would rasterize
        /// them.
        /// </summary>
        public override bool CP(
            ImageGear.Core.ImGearPage im, 
            ImageGear.Formats.ImGearCompressions compression, 
            ImageGear.Formats.ImGearSaveOptions saveOptions)
        {
            bool result = false;
            if (im is ImageGear.Core.ImGearRasterPage)
            {
                BY s = PP();
                using (XY header = GQ((ImageGear.Core.ImGearRasterPage) im, s, compression, saveOptions, false))
                {
                    result = header != null;
                }
            }

            return result;
        }
        #endregion

        public virtual bool FQ()
        {
            return false;
        }

        /// <summary>
        /// Four-argument form of GQ that puts ImGearSaveOptions.H in place of null options and
        /// turns the bitmap support check on.
        /// </summary>
        public XY GQ(
            ImageGear.Core.ImGearRasterPage im, 
            BY s, 
            ImageGear.Formats.ImGearCompressions pCompression, 
            ImageGear.Formats.ImGearSaveOptions pSvOptions)
        {
            return GQ(im, s, pCompression, pSvOptions ?? ImageGear.Formats.ImGearSaveOptions.H, true);
        }

        /// <summary>
        /// Builds a thumbnail that fits inside the box set by the options while keeping the page's
        /// aspect ratio, or returns null when thumbnails are disabled. For example, a 1000x500 page
        /// in a 200x200 box has ratio 2.0 &gt; 1.0, so width is 200 and height 100; a 400x800 page
        /// has ratio 0.5, so height is 200 and width 100.
        /// </summary>
        public static ImageGear.Core.ImGearRasterPage PQ(
            ImageGear.Core.ImGearPage page, 
            ImageGear.Formats.ImGearSaveThumbnailOptions thumbnailOptions)
        {
            if (!thumbnailOptions.Enabled)
                return null;

            double pageAspectRatio = (double) page.DIB.Width/page.DIB.Height;
            double thumbnailAspectRatio = (double) thumbnailOptions.Width/thumbnailOptions.Height;

            int width, height;
            if (pageAspectRatio > thumbnailAspectRatio)
            {
                width = thumbnailOptions.Width;
                height = (int) (width/pageAspectRatio);
            }
            else
            {
                height = thumbnailOptions.Height;
                // Casting to int truncates, so the computed side can come out one pixel shorter
                // than the exact scaled value.
                width = (int) (height*pageAspectRatio);
            }

            ImageGear.Core.ImGearRasterPage t = ImageGear.Processing.ImGearProcessing.CreateThumbnail(page, width, height, new ImageGear.Processing.ImGearAverageInterpolationOptions()) as ImageGear.Core.ImGearRasterPage;

            return t;
        }

        public virtual bool HQ()
        {
            return false;
        }
    }
}
