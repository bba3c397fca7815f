using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Generic packer that tries a series of canvas sizes and keeps the smallest-area packing.
    /// TSprite needs a parameterless constructor because every attempt builds a fresh sprite.
    /// </summary>
    public class RectanglePacker<TSprite> : IPacker<TSprite> where TSprite : class, IPackingSprite, new()
    {
        // -------------------------- Constructor Methods -------------------------- 
        
        // Parameter values are dependent on the rectangles that are getting packed (see: dimensions of treasures' images).
        public RectanglePacker(IPackingCanvas canvas, float cutoffEfficiency, int maxNbrCandidateSprites)
        {
            // One canvas is reused for every attempt and resized by each one, so its state is that
            // of the last attempt.
            _canvas = canvas;
            CutoffEfficiency = cutoffEfficiency;
            MaxNbrCandidateSprites = maxNbrCandidateSprites;
        }
                     
        /// <summary>
        /// A cutoff of 1 stops early only on a perfect fill, and int.MaxValue places no cap on the
        /// number of candidates.
        /// </summary>
        public RectanglePacker(IPackingCanvas canvas) : this(canvas, 1f, int.MaxValue) { }

        // ------------------------------- Properties ------------------------------- 
        
        private float CutoffEfficiency { get; set; }
        private int MaxNbrCandidateSprites { get; set; }
        
        // ---------------------------- Fields & Constants --------------------------
        
        private IPackingCanvas _canvas;

        // -------------------------- Public Methods --------------------------------
        
        public TSprite PackRectangles(IEnumerable<IPackedRectangle> rectangles) 
            => PackRectangles(rectangles, int.MaxValue);
        
        /// <summary>
        /// Rectangle packing algorithm.
        /// 
        /// This function does the following:
        /// A. We create list of rectangles sorted by height.
        /// B. Find total area of the rectangles and the maximum width any rectangle will be.
        /// C. Find minimum height of all the rectangles
        /// D. Start trying to pack rectangles in a section of a region that we construct with our canvass size
        /// 
        /// The search stops when a candidate reaches the cut-off efficiency, when the maximum number of candidates
        /// has been produced, or when the canvass can no longer hold the rectangles.
        /// </summary>
        /// <param name="rectangles"></param>
        public TSprite PackRectangles(IEnumerable<IPackedRectangle> rectangles, int lowestFreeHeightDeficit)
        {
            int nbrAttempts = 0;
            
            //1. Create a list of the packed rectangles and sort it in descending height
            List<IPackedRectangle> sortedRectangles = new List<IPackedRectangle>(rectangles);
            // Tallest first: (b, a) gives descending order, and later steps read the first element
            // as the tallest.
            sortedRectangles.Sort((a, b) => b.Size.y.CompareTo(a.Size.y));  
                        
            //2. Find information about the rectangles for later use
            int totalAreaAllRectangles = 0;
            int maxWidthAllRectangles = 0;
            // Because the list is sorted tallest first, this is the tallest rectangle's height,
            // and no packing can be shorter than that.
            int minHeightAllRectangles = sortedRectangles.GetFirst().Size.y;

            for (int i = 0; i < sortedRectangles.Count; i++)
            {
                var rectangle = sortedRectangles[i];

                totalAreaAllRectangles += rectangle.Size.x * rectangle.Size.y;
                maxWidthAllRectangles = rectangle.Size.x > maxWidthAllRectangles ? rectangle.Size.x : maxWidthAllRectangles;
            }
            
            // 3. Attempt to pack all the rectangles into a sprite, that is a rectangle.
            // We try packing the rectangles into different canvas dimensions, and pick which one is the best.
            
            TSprite result = null;
            // Width only ever shrinks. The loop ends once it drops below the widest rectangle,
            // since no narrower canvas could hold that rectangle.
            int packingWidth = _canvas.MaxWidth;                                     //packingWidth is essentially the max width of each candidate packing attempt;
            int packingHeight = minHeightAllRectangles;                              //packingHeight is essentially the max height of each candidate packing attempt

            // packingWidth starts at the canvas' max width and shrinks, packingHeight starts at the height of the
            // smallest rectangle and grows, until a satisfactory solution is found.
            
            while (packingWidth >= maxWidthAllRectangles)
            {
                // Set by every call to PackRectanglesInDimensions, but only read when the attempt
                // succeeds.
                int lowestFreeHeightDeficitTallestRightFlushedRectangle;

                // Our candidate is the current packed result, which is an arrangement/format of other rectangles relative to	
                // the new sprite's canvass size
                var candidate = PackRectanglesInDimensions(sortedRectangles, packingWidth, packingHeight,
                    out lowestFreeHeightDeficitTallestRightFlushedRectangle);
                //packingHeight: max height of rectangle list;
                //packingWidth:  width of search space and current packed rectangle result
                

                if (candidate == null)
                {
                    // If our current result is null, that is, no arrangements of rectangles produced a solution, 
                    // we continue to search the sprite result by increasing the height;
                    if (lowestFreeHeightDeficit == int.MaxValue)
                    {
                        packingHeight++;    // increase height by 1 if our test size haven't provided results; 
                    }
                    else
                    {
                        // A caller-supplied step raises the height in larger jumps. For example, a
                        // step of 8 takes a failed height of 40 straight to 48. The default
                        // overload passes int.MaxValue, which gives one-pixel steps.
                        packingHeight += lowestFreeHeightDeficit;
                    }
                    
                    // Width does not change on failure, so height keeps growing until it passes
                    // the canvas limit. The best result found so far, possibly null, is returned.
                    if (packingHeight > _canvas.MaxHeight) break;           // For this attempt, if candidate has been null, we break
                }
                else
                {
                    // Only successful packings count toward MaxNbrCandidateSprites.
                    nbrAttempts++;
                    
                    // A candidate must be strictly smaller to replace the best one. On a tie the
                    // earlier, wider result is kept.
                    if (result == null || result.Area > candidate.Area)
                    {
                        result = candidate;                                     // If our result null or > candidates (this should be that result has been reduced)

                        // Stop processing result if we are close to the all the rectangles area, or the minimum area a sprite can be.
                        var areaPercent = (float)totalAreaAllRectangles / candidate.Area;
                        // For example, 900 units of rectangles in a 30x40 sprite (1200) gives
                        // 0.75. This check only runs when a candidate becomes the new best.
                        if (areaPercent >= CutoffEfficiency) break;                      
                    }
                    
                    // Stop once the maximum number of candidates has been produced
                    if (nbrAttempts >= MaxNbrCandidateSprites)
                    {
                        break;
                    }
                    
                    // Update the width and height of the search space to converge to a smaller solution.
                    packingWidth = result.Width - 1; // Move width from whatever width we had to the width that it was just found to be minus one;

                    // int.MaxValue here means no deficit was reported for the tracked rectangle,
                    // so the height grows by one.
                    if (lowestFreeHeightDeficitTallestRightFlushedRectangle == int.MaxValue)
                    {
                        packingHeight++;    // increase height by 1 if our test size haven't provided results;
                    }
                    else
                    {
                        // A deficit of 0 leaves the height unchanged. The loop still progresses
                        // because the width was just reduced.
                        packingHeight += lowestFreeHeightDeficitTallestRightFlushedRectangle;
                    }
                }

                if (result != null)
                {
                    // For example, with a best area of 1200 and 900 units of rectangles, a 40x35
                    // canvas (1400) is narrowed first. A 30x29 canvas (870) is raised instead.
                    int lowestArea = result.Area;
                    bool resultBiggerThanDesired;
                    bool resultSmallerThanNecessary;

                    // Skip the dimensions that can't hold all the rectangles or can't beat the best result so far:
                    // narrow the canvass while it is too big, raise it while it is too small.
                    while (packingWidth >= maxWidthAllRectangles &&
                           !CandidateCanvasFeasable(packingWidth, packingHeight, lowestArea, totalAreaAllRectangles, out resultBiggerThanDesired, out resultSmallerThanNecessary))
                    {
                        if (resultBiggerThanDesired)
                        {
                            packingWidth--;
                        }

                        if (resultSmallerThanNecessary)
                        {
                            packingHeight++;
                        }
                    }
                }
            }

            // This enumerates the input a second time, so the sequence must yield the same items
            // again. It runs whether or not a result was found.
            foreach (var rectangle in rectangles)
            {
                rectangle.OnRepackingComplete();
            }

            // Null when no size within the canvas limits held every rectangle.
            return result;
        }
                   
        // -------------------------- Private Methods -------------------------------
        
        private TSprite PackRectanglesInDimensions(IEnumerable<IPackedRectangle> rectangles, int maxWidth, int maxHeight, out int lowestFreeHeightDeficitTallestRightFlushedRectangle)
        {
            // Stays 0 if no rectangle gets placed.
            lowestFreeHeightDeficitTallestRightFlushedRectangle = 0;
                        
            // 1. Create a canvas for the sprite's dimensions (as parameters set for the width and height of the sprite's result)
            _canvas.SetCanvasDimensions(maxWidth, maxHeight);

            // 2. Hook up rectangles into our region based on the algorithm
            TSprite packedSprite = new TSprite();
            int maxHeightOfFlushRightRectangle = 0;
            int maxRightEdge = 0;
            foreach(var rectangle in rectangles)
            {
                // If the next rectangle doesn't fit into the canvass/region of dimensions we defined, 
                // the packing attempt fails.

                if (_canvas.AddRectangle(rectangle.Size.x, rectangle.Size.y, out int aX, out int aY, out var lowestDeficit) == false)
                {
                    // The partial sprite is discarded, but rectangles placed before the failure
                    // keep this attempt's Canvas and Position.
                    packedSprite = null;
                    break;
                }
                // Set packed rectangle and canvass
                rectangle.Canvas = _canvas;
                rectangle.Position = IntVector2.Of(aX, aY);
                
                packedSprite.AddPackedRectangle(rectangle);
                // Track the tallest rectangle flushed against the right edge
                int currentRightEdge = rectangle.Size.x + aX;
                
                // The rightmost edge wins, and on a tie the taller rectangle wins. For example, at
                // edge 50, heights 20 and 30 keep the deficit of the one 30 high.
                if (currentRightEdge > maxRightEdge ||
                    (currentRightEdge == maxRightEdge && rectangle.Size.y > maxHeightOfFlushRightRectangle))
                {
                    lowestFreeHeightDeficitTallestRightFlushedRectangle = lowestDeficit;
                    maxHeightOfFlushRightRectangle = rectangle.Size.y;
                    maxRightEdge = currentRightEdge;
                }
            }
            return packedSprite;
        }

        // Checks whether a canvass of the given dimensions could produce a better candidate
        private bool CandidateCanvasFeasable(int canvasMaxWidth, int canvasMaxHeight, int bestSpriteArea, int totalAreaAllRectangles, out bool candidateBiggerThanBestSprite, out bool candidateSmallerThanCombinedRectangles)
        {
            // Only an upper bound on area. For example, 40x30 gives 1200.
            var canvasArea = canvasMaxWidth * canvasMaxHeight;

            // Strictly greater, so a canvas equal in area to the best still counts as feasible.
            candidateBiggerThanBestSprite = canvasArea > bestSpriteArea;
            // A canvas smaller than the summed areas cannot hold all the rectangles.
            candidateSmallerThanCombinedRectangles = canvasArea < totalAreaAllRectangles;
            
            // If our candidate is either bigger than the "best sprite" or smaller than the 
            // combined rectangles, it can't give a better packed result (must meet the criteria).
            return !(candidateBiggerThanBestSprite || candidateSmallerThanCombinedRectangles);
        }
    }
}
