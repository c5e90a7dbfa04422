/*
 * Splits each polyline of a chosen polyline set in two at its two most distant vertices, and
 * writes the halves as new polyline sets in project collections. The workstep supplies an
 * Arguments package holding the input set, a UIFactory that builds the dialog for it, and an
 * Executor that performs the split inside one transaction. For each input polyline, the half whose
 * reported Mean is larger goes into the upper collection and the other into the lower one. Text,
 * Image and Description give the workflow editor and process diagram a name and an icon for the
 * workstep.
 */
using System;
using System.Collections.Generic;
using Slb.Ocean.Core;
using System.Drawing;
using Slb.Ocean.Petrel.Workflow;
using Slb.Ocean.Petrel;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel.DomainObject;
using Shape = Slb.Ocean.Geometry.IPolyline3;
using Slb.Ocean.Petrel.UI;
using Slb.Ocean.Petrel.UI.Controls;

namespace Fault_Plus_2016_V1
{
    internal class FaultPolygonSplit : Workstep<FaultPolygonSplit.Arguments>, IExecutorSource, IAppearance, IDescriptionSource
    {
        /// <summary>
        /// Starts every new package empty; the input set is filled in later through the dialog.
        /// </summary>
        protected override Arguments CreateArgumentPackageCore(IDataSourceManager dataSourceManager)
        {
            
            return new Arguments(dataSourceManager);
        }

        protected override void CopyArgumentPackageCore(Arguments fromArgumentPackage, Arguments toArgumentPackage)
        {
            DescribedArgumentsHelper.Copy(fromArgumentPackage, toArgumentPackage);
        }

        protected override string UniqueIdCore
        {
            get { return "955121ea-3d07-4b7e-bce6-7de52c691df9"; }
        }

        /// <summary>
        /// A package of another type becomes null through the as-cast, so the Executor would then
        /// hold no arguments.
        /// </summary>
        public Slb.Ocean.Petrel.Workflow.Executor GetExecutor(object argumentPackage, WorkflowRuntimeContext workflowRuntimeContext)
        {
            return new Executor(argumentPackage as Arguments, workflowRuntimeContext);
        }

        #region 界面

        public class UIFactory : WorkflowEditorUIFactory
        {
            protected override System.Windows.Forms.Control CreateDialogUICore(Workstep workstep, object argumentPackage, WorkflowContext context)
            {
                // Casts directly, so this factory only serves FaultPolygonSplit worksteps;
                // Module.Integrate registers it for the Arguments type.
                return new FaultPolygonSplitUI((FaultPolygonSplit)workstep, (Arguments)argumentPackage, context);
            }
        }

        #endregion

        #region IAppearance Members

        public event EventHandler<Slb.Ocean.Petrel.UI.TextChangedEventArgs> TextChanged;

        protected void RaiseTextChanged()
        {
            if (TextChanged != null)
                TextChanged(this, new Slb.Ocean.Petrel.UI.TextChangedEventArgs(this));
        }

        /// <summary>
        /// The displayed name comes from the description singleton; the private setter ignores its
        /// value and only raises TextChanged.
        /// </summary>
        public string Text
        {
            get 
            {
                    return Description.Name;
            }
            private set
            {
                RaiseTextChanged();
            }
        }

        public event EventHandler<Slb.Ocean.Petrel.UI.ImageChangedEventArgs> ImageChanged;

        protected void RaiseImageChanged()
        {
            if (ImageChanged != null)
                ImageChanged(this, new Slb.Ocean.Petrel.UI.ImageChangedEventArgs(this));
        }

        /// <summary>
        /// Always returns the stock Modules image; the private setter only raises ImageChanged.
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get 
            {
                return (PetrelImages.Modules);
            }
            private set
            {
                RaiseImageChanged();
            }
        }
        #endregion

        #region 执行

        /// <summary>
        /// Runs the split with the arguments captured at construction.
        /// </summary>
        public class Executor : Slb.Ocean.Petrel.Workflow.Executor
        {
            Arguments arguments;
            WorkflowRuntimeContext context;
            public Executor(Arguments arguments, WorkflowRuntimeContext context)
            {
                this.arguments = arguments;
                this.context = context;
            }
            public override void ExecuteSimple()
            {
                PetrelLogger.InfoOutputWindow("Executing Fault polygon split...");

                // All edits happen inside one transaction that is committed only after every
                // polyline is processed, so nothing is committed if an exception escapes the loop.
                using (ITransaction transaction = DataManager.NewTransaction())
                {
                    Slb.Ocean.Petrel.DomainObject.Project project =
                        Slb.Ocean.Petrel.PetrelProject.PrimaryProject;

                    // The project is locked before collections are created in it; each new
                    // collection and polyline set is likewise locked before it is changed.
                    transaction.Lock(project);
                    // New collections are created on every run, one named after the input set and
                    // two with fixed names.
                    Collection plsCollect = project.CreateCollection(arguments.name_Pls);
                    Collection lowerCollect = project.CreateCollection("lowerline");
                    Collection upperCollect = project.CreateCollection("upperline");

                    var domain = arguments.Pls.Domain;
                    transaction.Lock(plsCollect);
                    int mark1 = 0;
                    int mark2 = 0;
                    int pol_num = 0;
                    PolylineSet polylineSet = arguments.Pls;
                       
                    foreach (var polyline in polylineSet.GetPolylines())
                    {
                        var vertices = polyline.GetEnumerator();
                        mark1 = 0;
                        mark2 = 0;
                        // maxDistance starts at double.MinValue, so the first distinct pair always
                        // becomes the initial candidate; if a polyline has no two distinct
                        // vertices, mark1 and mark2 stay 0.
                        double maxDistance = double.MinValue;
                        double currentDistance = double.MinValue;
                        List<Point3> points = new List<Point3>();
                        // Copies the vertices into a list so they can be indexed and scanned
                        // pairwise.
                        while (vertices.MoveNext())
                        {
                            points.Add(vertices.Current);
                        }
                        // Compares every ordered pair, which is quadratic in the vertex count, and
                        // skips pairs of equal points. Only a strictly greater distance replaces
                        // the best, so among ties the first pair found wins, and IndexOf maps a
                        // repeated vertex to its earliest index.
                        foreach (var vertex in points)
                        {
                            foreach (var otherVertex in points)
                            {
                                if (!vertex.Equals(otherVertex))
                                {
                                    currentDistance = vertex.Distance(otherVertex);
                                    if (currentDistance > maxDistance)
                                    {
                                        maxDistance = currentDistance;
                                        mark1 = points.IndexOf(vertex);
                                        mark2 = points.IndexOf(otherVertex);
                                    }
                                }
                            }
                        }



                        transaction.Lock(lowerCollect);
                        // Each input polyline gets its own pair of sets, numbered by pol_num from
                        // 0, e.g. Lower_Line0 and Upper_Line0, and both take the input set's
                        // domain.
                        PolylineSet lowFaultPol = lowerCollect.CreatePolylineSet("Lower_Line" + pol_num);
                        transaction.Lock(lowFaultPol);
                        lowFaultPol.Domain = domain;

                        transaction.Lock(upperCollect);
                        PolylineSet upFaultPol = upperCollect.CreatePolylineSet("Upper_Line" + pol_num);
                        transaction.Lock(upFaultPol);
                        upFaultPol.Domain = domain;

                        Shape[] shape = new Shape[1];
                        int pointNum1;
                        int pointNum2;
                        // Orders the two indices so that pointNum1 is not greater than pointNum2,
                        // which makes pointNum the number of steps between them.
                        if (mark1 > mark2)
                        {
                            pointNum1 = mark2;
                            pointNum2 = mark1;
                        }
                        else
                        {
                            pointNum1 = mark1;
                            pointNum2 = mark2;
                        }
                        int pointNum = Math.Abs(mark2 - mark1);

                        // plotPoint1 holds the arc from pointNum1 to pointNum2 inclusive;
                        // plotPoint2 holds the other arc, from pointNum2 to the end of the list,
                        // then wrapping round from index 0 to pointNum1, so both end points appear
                        // in both halves. Example: 6 points with extremes at 1 and 4 give pointNum
                        // 3, plotPoint1 = indices 1,2,3,4, and plotPoint2 of length 6-3+1 = 4 =
                        // indices 4,5,0,1.
                        Point3[] plotPoint1 = new Point3[pointNum + 1];
                        Point3[] plotPoint2 = new Point3[points.Count - pointNum + 1];

                        for (int i = pointNum1; i <= pointNum2; i++)
                        {
                            plotPoint1[i - pointNum1] = points[i];
                        }
                        for (int i = pointNum2; i < points.Count; i++)
                        {
                            plotPoint2[i - pointNum2] = points[i];
                        }
                        // Offset in plotPoint2 where the wrapped part starting at index 0 begins;
                        // in the example above 6-4 = 2.
                        int pointNum3 = points.Count - pointNum2;

                        for (int j = 0; j <= pointNum1; j++)
                        {
                            plotPoint2[pointNum3 + j] = points[j];
                        }

                        // The first arc is assigned to the lower set and the second to the upper
                        // set for now; the assignment may be swapped below.
                        shape[0] = new Polyline3(plotPoint1);
                        lowFaultPol.Polylines = shape;

                        shape[0] = new Polyline3(plotPoint2);
                        upFaultPol.Polylines = shape;

                        // The mean is read from the statistics attribute list by its key; if no
                        // entry is named Mean the value stays 0.0, and double.Parse uses the
                        // current culture and throws on a non-numeric value.
                        Statistics statistics1 = StatisticsService.GetStatistics(lowFaultPol);
                        Statistics statistics2 = StatisticsService.GetStatistics(upFaultPol);

                        double mean1 = 0.0;
                        double mean2 = 0.0;
                        foreach (var attribute in statistics1.Attributes)
                        {
                            if (attribute.Key == "Mean")
                                mean1 = double.Parse(attribute.Value);
                        }
                        foreach (var attribute in statistics2.Attributes)
                        {
                            if (attribute.Key == "Mean")
                                mean2 = double.Parse(attribute.Value);
                        }
                        // If the first arc has the larger mean, the halves are swapped so the
                        // lower set gets the arc with the smaller mean; on equal means the first
                        // arc stays in the lower set.
                        if (mean1 > mean2)
                        {
                            shape[0] = new Polyline3(plotPoint2);
                            lowFaultPol.Polylines = shape;

                            shape[0] = new Polyline3(plotPoint1);
                            upFaultPol.Polylines = shape;

                        }
                        pol_num++;
                    }

                    transaction.Commit();

                }
            }
        }
        #endregion

        #region FaultPolygonSplit Arguments

        /// <summary>
        /// Holds the input polyline set for one run; name_Pls mirrors the set's name, and Executor
        /// uses it to name a collection.
        /// </summary>
        public class Arguments
            : DescribedArgumentsByReflection
        {
            PolylineSet m_Pls;
            public string name_Pls;

            public Arguments()
                : this(DataManager.DataSourceManager)
            {
            }

            public Arguments(IDataSourceManager dataSourceManager)
            {
            }

            /// <summary>
            /// The getter is internal, so only this assembly reads the set; setting it also records
            /// the set's name, or null when the set is cleared.
            /// </summary>
            [Description("FaultBoundary", "Input FaultBoundary")]
            public PolylineSet Pls
            {
                internal get
                {
                    return m_Pls;
                }
                set
                {
                    m_Pls = value;
                    this.name_Pls = value != null ? value.Name : null;
                }
            }
        }
        #endregion

        #region FaultPolygonSplitDescription
        /// <summary>
        /// A single shared instance is returned through Description; its Name supplies the
        /// workstep's displayed Text, and both description texts are empty strings.
        /// </summary>
        public class FaultPolygonSplitDescription : IDescription
        {
            private static FaultPolygonSplitDescription instance = new FaultPolygonSplitDescription();
            public static FaultPolygonSplitDescription Instance
            {
                get
                {
                    return FaultPolygonSplitDescription.instance;
                }
            }

            #region IDescription Members
            public string Name
            {
                get
                {
                    return "FaultPolygonSplit";
                }
            }

            public string ShortDescription
            {
                get
                {
                    return "";
                }
            }

            public string Description
            {
                get
                {
                    return "";
                }
            }

            #endregion
        }
        #endregion

        #region IDescriptionSource Members

        public IDescription Description
        {
            get
            {
                return FaultPolygonSplitDescription.Instance;

            }
        }

        #endregion

    }
}
