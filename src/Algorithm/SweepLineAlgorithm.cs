using SiteLayoutVisualizer.Layouts;
using System;
using System.Collections.Generic;

namespace SiteLayoutVisualizer.Algorithm
{
    /// <summary>
    /// sweep line algorithm to compute local and global overlap error
    /// </summary>
    public class SweepLineAlgorithm
    {
        /// <summary>
        /// One end of a rectangle on the sweep axis; ind indexes the input array and type picks the
        /// min (0) or max (1) corner.
        /// </summary>
        private class Event
        {
            public int ind;
            public int type; //events are generated in order, 0 : represents xmin, ymin of the rectangle, 1: represents xmax, ymax of the rectangle
            public Event() { }
            public Event( int ind, int type ){ this.ind = ind; this.type = type; }
        }

        /// <summary>
        /// Corner pair storage: points[i,0] holds Xmin,Ymin and points[i,1] holds Xmax,Ymax of
        /// rectangle i, so an Event's type doubles as the column index.
        /// </summary>
        private class Point
        {
            public double X;
            public double Y;
            public Point( double X, double Y ) { this.X = X; this.Y = Y; }
        }

        /// <summary> sweep line algorithm to compute the total area of all the rectangles, for perimeter cacluation, we need to alter the comparison rule, which should be sorting by perimeter </summary>
        /// <param name="rectangles"></param>
        /// <returns> total area </returns>
        
        public static double Union_Area(Field[] rectangles)
        {
            double area = 0;
            // flag[i] is true while the sweep lies between rectangle i's Xmin and Xmax, i.e. the
            // rectangle is active for the current slab.
            bool[] flag = new bool[rectangles.Length]; //flag determines whether the rectangle needs to be put into the list or not

            //O(nlogn) algorithm, sorting by Xmin, Ymin and Xmax, Ymax
            Event[] X_Event = new Event[rectangles.Length * 2];
            Event[] Y_Event = new Event[rectangles.Length * 2];
            Point[,] points = new Point[rectangles.Length, 2];

            for ( int i = 0; i < rectangles.Length; i++ )
            {
                points[i , 0] = new Point( rectangles[i].Xmin, rectangles[i].Ymin );
                points[i,1] = new Point( rectangles[i].Xmax, rectangles[i].Ymax );
                X_Event[i * 2] = new Event( i, 0 );
                X_Event[i * 2 + 1] = new Event( i, 1 );
                Y_Event[i * 2] = new Event( i, 0 );
                Y_Event[i * 2 + 1] = new Event( i, 1 );
            }

            // X_Event and Y_Event are sorted independently; each Y pass walks all events in Y
            // order and skips inactive rectangles via flag.
            Array.Sort( X_Event, ( Event a, Event b) => points[a.ind, a.type].X.CompareTo( points[b.ind, b.type].X ) );
            Array.Sort( Y_Event, ( Event a, Event b ) => points[a.ind, a.type].Y.CompareTo( points[b.ind, b.type].Y ) );

            // The first X event opens the first slab; with an empty array this index throws, so
            // callers must pass at least one field.
            flag[X_Event[0].ind] = true;

            for ( int i = 1; i < rectangles.Length * 2; i++ )
            {
                Event eve = X_Event[i];
                int layer = 0; double last_y=0;

                // Width of the slab between the previous and current X event; the active set still
                // reflects the previous event when it is measured.
                double length = points[eve.ind, eve.type].X - points[X_Event[i - 1].ind, X_Event[i - 1].type].X;

                double area_cur = 0;
                // Zero-width slabs add no area, so only the active set is updated.
                if ( length == 0 )
                    flag[eve.ind] = eve.type == 0;
                else
                {
                    for ( int j = 0; j < rectangles.Length * 2; j++ )
                        if ( flag[Y_Event[j].ind] )
                        {
                            if ( Y_Event[j].type == 0 )
                            {
                                // Covered Y runs are merged by counting open layers: a run starts
                                // when layer leaves 0 and ends when it returns to 0, so overlaps
                                // count once. Example: active spans 0..4 and 2..6 give one run of
                                // height 6.
                                if ( layer == 0 ) last_y = points[Y_Event[j].ind, 0].Y;
                                layer++;
                            }
                            else
                            {
                                layer--;
                                if ( layer == 0 )
                                {
                                    double height = points[Y_Event[j].ind, 1].Y - last_y;
                                    area_cur += length * (height);
                                }
                            }
                        }
                    // The active set changes only after the slab is measured, so the slab uses the
                    // rectangles open to its left.
                    flag[eve.ind] = eve.type == 0;
                    area += area_cur;
                }
            }

            return area;
        }

        /// <summary> sweep line algorithm to get overlapped rectangles, for perimeter cacluation, we need to alter the comparison rule, which should be sorting by perimeter </summary>
        /// <param name="rectangles"></param>
        /// <returns> overlapped rectangles </returns>
        public static List<Field> OperlappedRectangle(Field[] rectangles)
        {
            List<Field> fields = new List<Field>();
            bool[] flag = new bool[rectangles.Length]; //flag determines whether the rectangle needs to be put into the list or not

            //O(nlogn) sorting by Xmin and Xmax, then each opening rectangle is compared with the open ones

            Event[] X_Event = new Event[rectangles.Length * 2];
            Point[,] points = new Point[rectangles.Length, 2];

            for ( int i = 0; i < rectangles.Length; i++ )
            {
                points[i, 0] = new Point( rectangles[i].Xmin, rectangles[i].Ymin );
                points[i, 1] = new Point( rectangles[i].Xmax, rectangles[i].Ymax );
                X_Event[i * 2] = new Event( i, 0 );
                X_Event[i * 2 + 1] = new Event( i, 1 );
            }

            Array.Sort( X_Event, ( Event a, Event b ) => points[a.ind, a.type].X.CompareTo( points[b.ind, b.type].X ) );

            for ( int i = 0; i < rectangles.Length * 2; i++ )
            {
                Event eve = X_Event[i];
                if ( eve.type == 0 )
                {
                    // Each overlapping pair is found once, when its second rectangle opens: the
                    // first is still open, and both spans must overlap by more than an edge.
                    for ( int j = 0; j < rectangles.Length; j++ )
                        if ( flag[j] && points[j, 1].X > points[eve.ind, 0].X
                             && points[j, 0].Y < points[eve.ind, 1].Y && points[eve.ind, 0].Y < points[j, 1].Y )
                        {
                            fields.Add( rectangles[j].GetIntersectedBoundry( rectangles[eve.ind] ) );
                        }
                }
                flag[eve.ind] = eve.type == 0;
            }

            return fields;

        }

    }
}
