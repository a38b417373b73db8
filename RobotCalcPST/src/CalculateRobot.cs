using System;

namespace RobotCalcPST
{
    public class CalculateRobot
    {
        //Global variables
        private const double g = 9.81; //Gravity coefficient
        /// <summary>
        /// This margin in metres is added to each reach so that a load exactly on the limit still
        /// counts as inside.
        /// </summary>
        private const double limitMargin = 0.00001; //10µm margin in order to ensure inside limit
        /// <summary>
        /// This factor allows a CoG up to 10 % above the top of the curve to be rated with the 90
        /// degree reach.
        /// </summary>
        private const double lengthMargin = 1.1; // 10% long for determining within circle

        public EventLog evLog = new EventLog(); //Error log event
        public ErrorLog errLog = new ErrorLog(); // Error log
        public ErrorLog warLog = new ErrorLog(); // Warning log
        
        //***** Matrixes ******
        //Where: L limit matrix, calculated before performing the rating and chart
        double[,] LimitMatrix = new double[8, 5]; // Important! first column is not used
        double[,] LimitMatrixNoJ = new double[8, 5]; // Important! first row is not used
        //Calculation of matrix for Robot Limit Curve
        double[,] ChartMatrix = new double[8, 3]; // Important! first row is not used
        double[,] ChartMatrixNoJ = new double[8, 3]; // Important! first row is not used
        //Matrix for performing CoG rating and display ratings in CoG dialog
        public double[] RatingValues = new double[11]; // Important! first row is not used
        double[] RatingValues_NoJ = new double[11]; // Important! first row is not used

        /// <summary>
        /// These hold the 7 chart points in millimetres, filled by Calculate_ChartValues.
        /// </summary>
        public double[] ChartValuesX = new double[7];
        public double[] ChartValuesY = new double[7];

        int no_of_col = 4; //Number of data in coordinates, L limit matrix
        int no_of_rows = 7; //Number of data in Angle sector, L limit matrix

        /// <summary>
        /// Commands for calculation of the rating
        /// </summary>
        public CalculateRobot()
        {
            
        }
        /// <summary>
        /// Calculate Tube Shaft and Wrist Moment for x-part due to extra load (4-axis)
        /// </summary>
        public double XMoment_4axis(RobotData RbtDa, RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates static moment about 3-axis due to extra loads on tube shaft & wrist");
            double Xmoment_4 = g * (Math.Cos(ToRadians(RbtDa.phi3)) * (RbtLd.xmass5_1 * RbtLd.xmass5_cgx1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgx2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgx3) 
                + Math.Sin(ToRadians(RbtDa.phi3)) * (RbtLd.xmass5_1 * RbtLd.xmass5_cgz1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgz2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgz3));

            // Only a positive moment with a positive extra mass is stored. Otherwise armload_4
            // becomes 0, so a counteracting load never lowers the axis 4 demand.
            if (Xmass5_mass(RbtLd) > 0 && Xmoment_4 > 0)
            {
                RbtLd.armload_4 = Xmoment_4;
                return Xmoment_4;
            }
            else
            {
                RbtLd.armload_4 = 0;
                return 0;
            }
        }

        /// <summary>
        /// Calculate Tube Shaft and Wrist Moment for x-part due to extra load (4-axis Twist)
        /// </summary>
        public double XMoment_4axis_Twist(RobotData RbtDa, RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates static moment about 4-axis due to extra loads on tube shaft & wrist");
            double Xmoment_4T = g * (RbtLd.xmass5_1 * Math.Sqrt(RbtLd.xmass5_cgy1 * RbtLd.xmass5_cgy1 + (RbtLd.xmass5_cgz1 - RbtDa.Lof_oarm) * (RbtLd.xmass5_cgz1 
                - RbtDa.Lof_oarm)) + RbtLd.xmass5_2 * Math.Sqrt(RbtLd.xmass5_cgy2 * RbtLd.xmass5_cgy2 + (RbtLd.xmass5_cgz2 - RbtDa.Lof_oarm) * (RbtLd.xmass5_cgz2
                - RbtDa.Lof_oarm)) + RbtLd.xmass5_3 * Math.Sqrt(RbtLd.xmass5_cgy3 * RbtLd.xmass5_cgy3 + (RbtLd.xmass5_cgz3 - RbtDa.Lof_oarm) * (RbtLd.xmass5_cgz3 
                - RbtDa.Lof_oarm)));

            // The twist moment is a sum of distances, so it is never negative. It is 0 only when
            // there are no masses.
            if (Xmass5_mass(RbtLd) > 0 && Xmoment_4T > 0)
            {
                RbtLd.armload_4T = Xmoment_4T;
                return Xmoment_4T;
            }
            else
            {
                RbtLd.armload_4T = 0;
                return 0;
            }
        }

        /// <summary>
        /// Calculate Total mass on Tube shaft and wrist
        /// </summary>
        public double Xmass5_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on tube shaft & wrist");
            return (RbtLd.xmass5_1 + RbtLd.xmass5_2 + RbtLd.xmass5_3); //Total mass on Tube shaft and wrist
        }

        //Calculate Tube Shaft and Wrist Moment for x-part due to extra load (3-axis)
        public double XMoment_3axis(RobotData RbtDa, RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on tube shaft & wrist due to extra loads on upper arm rear housing");
            double Xmoment_3 = g * (Math.Cos(ToRadians(RbtDa.phi3)) * (RbtLd.xmass5_1 * RbtLd.xmass5_cgx1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgx2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgx3) +
                Math.Sin(ToRadians(RbtDa.phi3)) * (RbtLd.xmass5_1 * RbtLd.xmass5_cgz1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgz2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgz3)
                + Math.Cos(ToRadians(RbtDa.phi3)) * (RbtLd.xmass4_1 * RbtLd.xmass4_cgx1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgx2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgx3) +
                Math.Sin(ToRadians(RbtDa.phi3)) * (RbtLd.xmass4_1 * RbtLd.xmass4_cgz1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgz2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgz3));

            // The stored moment is clamped from below at T3_arm_limit. armload_3 is therefore
            // never less than that value.
            if (Xmass4_mass(RbtLd) >= 0 && Xmass5_mass(RbtLd) >= 0 && Xmoment_3 > RbtDa.T3_arm_limit)
            {
                RbtLd.armload_3 = Xmoment_3;
                return RbtLd.armload_3;
            }
            else
            {
                RbtLd.armload_3 = RbtDa.T3_arm_limit;
                return RbtDa.T3_arm_limit;
            }
        }
        //Calculate Total mass
        public double Xmass4_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on upper arm rear housing");
            return (RbtLd.xmass4_1 + RbtLd.xmass4_2 + RbtLd.xmass4_3); //Total mass
        }

        //Calculate Lower Arm and Tilt Housing Moment for x-part due to extra load
        public double XMoment_2axis_2a(RobotData RbtDa, RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates static moment about 2-axis due to extra loads on lower arm, angle 2a");
            double Xmoment_2a = g * Math.Sin(ToRadians(RbtDa.phi2a)) * RbtDa.L_uarm *
                (RbtLd.xmass4_1 + RbtLd.xmass4_2 + RbtLd.xmass4_3 + RbtLd.xmass5_1 + RbtLd.xmass5_2 + RbtLd.xmass5_3) + g * (Math.Cos(ToRadians(RbtDa.phi2a)) *
                (RbtLd.xmass3_1 * RbtLd.xmass3_cgx1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgx2 +
                RbtLd.xmass3_3 * RbtLd.xmass3_cgx3) + Math.Sin(ToRadians(RbtDa.phi2a)) * (RbtLd.xmass3_1 * RbtLd.xmass3_cgz1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgz2 +
                RbtLd.xmass3_3 * RbtLd.xmass3_cgz3));
            // This clamps from below at T2a_arm_limit, in the same way as axis 3.
            if (Xmass3_mass(RbtLd) >= 0 && Xmass4_mass(RbtLd) >= 0 && Xmass5_mass(RbtLd) >= 0 && Xmoment_2a > RbtDa.T2a_arm_limit)
            {
                RbtLd.armload_2a = Xmoment_2a;
                return RbtLd.armload_2a;
            }
            else
            {
                RbtLd.armload_2a = RbtDa.T2a_arm_limit;
                return RbtDa.T2a_arm_limit;
            }
        }
        //Calculate Total mass
        public double Xmass3_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on lower arm");
            return (RbtLd.xmass3_1 + RbtLd.xmass3_2 + RbtLd.xmass3_3); //Total mass
        }
        //Calculate Lower Arm and Tilt Housing Moment for x-part due to extra load
        public double XMoment_2axis_2b(RobotData RbtDa, RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates static moment about 2-axis due to extra loads on lower arm, angle 2b");
            double Xmoment_2b = g * Math.Sin(ToRadians(RbtDa.phi2b)) * RbtDa.L_uarm *
                (RbtLd.xmass4_1 + RbtLd.xmass4_2 + RbtLd.xmass4_3 + RbtLd.xmass5_1 + RbtLd.xmass5_2 + RbtLd.xmass5_3) + g * (Math.Cos(ToRadians(RbtDa.phi2b)) *
                (RbtLd.xmass3_1 * RbtLd.xmass3_cgx1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgx2 +
                RbtLd.xmass3_3 * RbtLd.xmass3_cgx3) + Math.Sin(ToRadians(RbtDa.phi2b)) * (RbtLd.xmass3_1 * RbtLd.xmass3_cgz1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgz2 +
                RbtLd.xmass3_3 * RbtLd.xmass3_cgz3));
            // Unlike 2a, this keeps the moment only when it is below T2b_arm_limit, so armload_2b
            // never exceeds that value.
            if (Xmass3_mass(RbtLd) >= 0 && Xmass4_mass(RbtLd) >= 0 && Xmass5_mass(RbtLd) >= 0 && Xmoment_2b < RbtDa.T2b_arm_limit)
            {
                RbtLd.armload_2b = Xmoment_2b;
                return RbtLd.armload_2b;
            }
            else
            {
                RbtLd.armload_2b = RbtDa.T2b_arm_limit;
                return RbtDa.T2b_arm_limit;
            }
            
        }
        //***************** Common Calculations ***************
        /// <summary>
        /// Calculate Total Handling Weight 
        /// </summary>
        /// <returns>Total Handling Weight [kg]</returns>
        public double THW_Total_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Total Handling Weight");
            double temp = RbtLd.mass1 + RbtLd.mass2 + RbtLd.mass3 + RbtLd.mass4 + RbtLd.mass5 + RbtLd.mass6 + RbtLd.mass7 + RbtLd.mass8 + RbtLd.mass9 + RbtLd.mass10;
            // A negative sum from bad input is reported as 0 kg. The CoG helpers then divide by 0
            // and give NaN or infinity.
            if (temp >= 0)
            {
                return temp;
            }
            else
            {
                return 0; // in case of error in load entrance
            }
        }


        /// <summary>
        /// Calculate THW Center of Gravity in the x-direction
        /// </summary>
        /// <returns>CoG in the x-direction [m]</returns>
        public double THW_CoG_x(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the x-direction for THW");
            // This is the mass-weighted mean over the 10 load parts. Parts with mass 0 do not
            // contribute.
            double CGx_THW = (RbtLd.cgx1 * RbtLd.mass1 + RbtLd.cgx2 * RbtLd.mass2 + RbtLd.cgx3 * RbtLd.mass3 + RbtLd.cgx4 * RbtLd.mass4 + RbtLd.cgx5 * RbtLd.mass5 +
                RbtLd.cgx6 * RbtLd.mass6 + RbtLd.cgx7 * RbtLd.mass7 + RbtLd.cgx8 * RbtLd.mass8 + RbtLd.cgx9 * RbtLd.mass9 + RbtLd.cgx10 * RbtLd.mass10) / THW_Total_mass(RbtLd);
            return CGx_THW;
        }

        /// <summary>
        /// Calculate THW Center of Gravity in the y-direction
        /// </summary>
        /// <returns>CoG in the y-direction [m]</returns>
        public double THW_CoG_y(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the y-direction for THW");
            double CGy_THW = (RbtLd.cgy1 * RbtLd.mass1 + RbtLd.cgy2 * RbtLd.mass2 + RbtLd.cgy3 * RbtLd.mass3 + RbtLd.cgy4 * RbtLd.mass4 + RbtLd.cgy5 * RbtLd.mass5 +
                RbtLd.cgy6 * RbtLd.mass6 + RbtLd.cgy7 * RbtLd.mass7 + RbtLd.cgy8 * RbtLd.mass8 + RbtLd.cgy9 * RbtLd.mass9 + RbtLd.cgy10 * RbtLd.mass10) / THW_Total_mass(RbtLd);
            return CGy_THW;
        }
        /// <summary>
        /// Calculate THW Center of Gravity in the z-direction
        /// </summary>
        /// <returns>CoG in the z-direction [m]</returns>
        public double THW_CoG_z(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the z-direction for THW");
            double CGz_THW = (RbtLd.cgz1 * RbtLd.mass1 + RbtLd.cgz2 * RbtLd.mass2 + RbtLd.cgz3 * RbtLd.mass3 + RbtLd.cgz4 * RbtLd.mass4 + RbtLd.cgz5 * RbtLd.mass5 +
                RbtLd.cgz6 * RbtLd.mass6 + RbtLd.cgz7 * RbtLd.mass7 + RbtLd.cgz8 * RbtLd.mass8 + RbtLd.cgz9 * RbtLd.mass9 + RbtLd.cgz10 * RbtLd.mass10) / THW_Total_mass(RbtLd);
            return CGz_THW;
        }
        /// <summary>
        /// Calculates THW Jx = mass moment of inertia about the x-axis
        /// </summary>
        /// <returns>Mass moment of inertia about the x-axis [kgm2]</returns>
        public double THW_Jx(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Mass Moment of Inertia about the x-axis for THW");
            double CGz_THW = THW_CoG_y(RbtLd);
            double CGy_THW = THW_CoG_z(RbtLd);
            // Own inertias plus m·d² about the combined CoG, where d is taken in the y-z plane.
            // The locals hold the y and z CoG, in that order.
            double Jx_Total = (RbtLd.jx1 + RbtLd.jx2 + RbtLd.jx3 + RbtLd.jx4 + RbtLd.jx5 +
                RbtLd.jx6 + RbtLd.jx7 + RbtLd.jx8 + RbtLd.jx9 + RbtLd.jx10) + RbtLd.mass1 * ((RbtLd.cgy1 - CGz_THW) * (RbtLd.cgy1 - CGz_THW) + (RbtLd.cgz1 - CGy_THW) * (RbtLd.cgz1 - CGy_THW)) +
                RbtLd.mass2 * ((RbtLd.cgy2 - CGz_THW) * (RbtLd.cgy2 - CGz_THW) + (RbtLd.cgz2 - CGy_THW) * (RbtLd.cgz2 - CGy_THW)) + RbtLd.mass3 * ((RbtLd.cgy3 - CGz_THW) * (RbtLd.cgy3 - CGz_THW) + (RbtLd.cgz3 - CGy_THW) * (RbtLd.cgz3 - CGy_THW)) +
                RbtLd.mass4 * ((RbtLd.cgy4 - CGz_THW) * (RbtLd.cgy4 - CGz_THW) + (RbtLd.cgz4 - CGy_THW) * (RbtLd.cgz4 - CGy_THW)) + RbtLd.mass5 * ((RbtLd.cgy5 - CGz_THW) * (RbtLd.cgy5 - CGz_THW) + (RbtLd.cgz5 - CGy_THW) * (RbtLd.cgz5 - CGy_THW)) +
                RbtLd.mass6 * ((RbtLd.cgy6 - CGz_THW) * (RbtLd.cgy6 - CGz_THW) + (RbtLd.cgz6 - CGy_THW) * (RbtLd.cgz6 - CGy_THW)) + RbtLd.mass7 * ((RbtLd.cgy7 - CGz_THW) * (RbtLd.cgy7 - CGz_THW) + (RbtLd.cgz7 - CGy_THW) * (RbtLd.cgz7 - CGy_THW)) +
                RbtLd.mass8 * ((RbtLd.cgy8 - CGz_THW) * (RbtLd.cgy8 - CGz_THW) + (RbtLd.cgz8 - CGy_THW) * (RbtLd.cgz8 - CGy_THW)) + RbtLd.mass9 * ((RbtLd.cgy9 - CGz_THW) * (RbtLd.cgy9 - CGz_THW) + (RbtLd.cgz9 - CGy_THW) * (RbtLd.cgz9 - CGy_THW)) +
                RbtLd.mass10 * ((RbtLd.cgy10 - CGz_THW) * (RbtLd.cgy10 - CGz_THW) + (RbtLd.cgz10 - CGy_THW) * (RbtLd.cgz10 - CGy_THW));
            return Jx_Total;
        }
        /// <summary>
        /// Calculates THW Jy = mass moment of inertia about the y-axis
        /// </summary>
        /// <returns>Mass moment of inertia about the y-axis [kgm2]</returns>
        public double THW_Jy(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Mass Moment of Inertia about the y-axis for THW");
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_z(RbtLd);
            // Parallel-axis sum in the x-z plane about the combined CoG.
            double Jy_Total = (RbtLd.jy1 + RbtLd.jy2 + RbtLd.jy3 + RbtLd.jy4 + RbtLd.jy5 +
                RbtLd.jy6 + RbtLd.jy7 + RbtLd.jy8 + RbtLd.jy9 + RbtLd.jy10) + RbtLd.mass1 * ((RbtLd.cgx1 - CGx_THW) * (RbtLd.cgx1 - CGx_THW) + (RbtLd.cgz1 - CGy_THW) * (RbtLd.cgz1 - CGy_THW)) +
                RbtLd.mass2 * ((RbtLd.cgx2 - CGx_THW) * (RbtLd.cgx2 - CGx_THW) + (RbtLd.cgz2 - CGy_THW) * (RbtLd.cgz2 - CGy_THW)) + RbtLd.mass3 * ((RbtLd.cgx3 - CGx_THW) * (RbtLd.cgx3 - CGx_THW) + (RbtLd.cgz3 - CGy_THW) * (RbtLd.cgz3 - CGy_THW)) +
                RbtLd.mass4 * ((RbtLd.cgx4 - CGx_THW) * (RbtLd.cgx4 - CGx_THW) + (RbtLd.cgz4 - CGy_THW) * (RbtLd.cgz4 - CGy_THW)) + RbtLd.mass5 * ((RbtLd.cgx5 - CGx_THW) * (RbtLd.cgx5 - CGx_THW) + (RbtLd.cgz5 - CGy_THW) * (RbtLd.cgz5 - CGy_THW)) +
                RbtLd.mass6 * ((RbtLd.cgx6 - CGx_THW) * (RbtLd.cgx6 - CGx_THW) + (RbtLd.cgz6 - CGy_THW) * (RbtLd.cgz6 - CGy_THW)) + RbtLd.mass7 * ((RbtLd.cgx7 - CGx_THW) * (RbtLd.cgx7 - CGx_THW) + (RbtLd.cgz7 - CGy_THW) * (RbtLd.cgz7 - CGy_THW)) +
                RbtLd.mass8 * ((RbtLd.cgx8 - CGx_THW) * (RbtLd.cgx8 - CGx_THW) + (RbtLd.cgz8 - CGy_THW) * (RbtLd.cgz8 - CGy_THW)) + RbtLd.mass9 * ((RbtLd.cgx9 - CGx_THW) * (RbtLd.cgx9 - CGx_THW) + (RbtLd.cgz9 - CGy_THW) * (RbtLd.cgz9 - CGy_THW)) +
                RbtLd.mass10 * ((RbtLd.cgx10 - CGx_THW) * (RbtLd.cgx10 - CGx_THW) + (RbtLd.cgz10 - CGy_THW) * (RbtLd.cgz10 - CGy_THW));
            return Jy_Total;
        }
        /// <summary>
        /// Calculates THW Jz = mass moment of inertia about the z-axis
        /// </summary>
        /// <returns>Mass moment of inertia about the z-axis [kgm2]</returns>
        public double THW_Jz(RobotLoad RbtLd)
        {
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            // Parallel-axis sum in the x-y plane about the combined CoG.
            double Jz_Total = (RbtLd.jz1 + RbtLd.jz2 + RbtLd.jz3 + RbtLd.jz4 + RbtLd.jz5 + RbtLd.jz6 + RbtLd.jz7 + RbtLd.jz8 + RbtLd.jz9 + RbtLd.jz10) + RbtLd.mass1 * ((RbtLd.cgy1 - CGy_THW) * (RbtLd.cgy1 - CGy_THW) + (RbtLd.cgx1 - CGx_THW) * (RbtLd.cgx1 - CGx_THW)) + RbtLd.mass2 * ((RbtLd.cgy2 - CGy_THW) * (RbtLd.cgy2 - CGy_THW) + (RbtLd.cgx2 - CGx_THW) * (RbtLd.cgx2 - CGx_THW)) + RbtLd.mass3 * ((RbtLd.cgy3 - CGy_THW) * (RbtLd.cgy3 - CGy_THW) + (RbtLd.cgx3 - CGx_THW) * (RbtLd.cgx3 - CGx_THW)) +
                RbtLd.mass4 * ((RbtLd.cgy4 - CGy_THW) * (RbtLd.cgy4 - CGy_THW) + (RbtLd.cgx4 - CGx_THW) * (RbtLd.cgx4 - CGx_THW)) + RbtLd.mass5 * ((RbtLd.cgy5 - CGy_THW) * (RbtLd.cgy5 - CGy_THW) + (RbtLd.cgx5 - CGx_THW) * (RbtLd.cgx5 - CGx_THW)) + RbtLd.mass6 * ((RbtLd.cgy6 - CGy_THW) * (RbtLd.cgy6 - CGy_THW) + (RbtLd.cgx6 - CGx_THW) * (RbtLd.cgx6 - CGx_THW)) +
                RbtLd.mass7 * ((RbtLd.cgy7 - CGy_THW) * (RbtLd.cgy7 - CGy_THW) + (RbtLd.cgx7 - CGx_THW) * (RbtLd.cgx7 - CGx_THW)) + RbtLd.mass8 * ((RbtLd.cgy8 - CGy_THW) * (RbtLd.cgy8 - CGy_THW) + (RbtLd.cgx8 - CGx_THW) * (RbtLd.cgx8 - CGx_THW)) + RbtLd.mass9 * ((RbtLd.cgy9 - CGy_THW) * (RbtLd.cgy9 - CGy_THW) + (RbtLd.cgx9 - CGx_THW) * (RbtLd.cgx9 - CGx_THW)) +
                RbtLd.mass10 * ((RbtLd.cgy10 - CGy_THW) * (RbtLd.cgy10 - CGy_THW) + (RbtLd.cgx10 - CGx_THW) * (RbtLd.cgx10 - CGx_THW));
            return Jz_Total;
        }

        /// <summary>
        /// Calculate total mass on Lower Arm and Tilt Housing
        /// </summary>
        public double Xmass2_mass(RobotLoad RbtLd)
        {
            return (RbtLd.xmass2_1 + RbtLd.xmass2_2 + RbtLd.xmass2_3); //#1 Total mass on Lower Arm and Tilt Housing (first part of extra loads, not for THW)
        }

        /// <summary>
        /// Calculates the x-coordinate for CoG on Lower Arm and Tilt Housing mass
        /// </summary>
        public double Xmass2_CoG_x(RobotLoad RbtLd, double xmass2)
        {
            // The caller supplies the total mass. A value of 0 gives NaN or infinity.
            return ((RbtLd.xmass2_1 * RbtLd.xmass2_cgx1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgx2 + RbtLd.xmass2_3 * RbtLd.xmass2_cgx3) / xmass2);
        }

        /// <summary>
        /// Calculates the y-coordinate for CoG on Lower Arm and Tilt Housing mass
        /// </summary>
        public double Xmass2_CoG_y(RobotLoad RbtLd, double xmass2)
        {
            return ((RbtLd.xmass2_1 * RbtLd.xmass2_cgy1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgy2 + RbtLd.xmass2_3 * RbtLd.xmass2_cgy3) / xmass2);
        }
        /// <summary>
        /// Calculates the z-coordinate for CoG on Lower Arm and Tilt Housing mass
        /// </summary>
        public double Xmass2_CoG_z(RobotLoad RbtLd, double xmass2)
        {
            return ((RbtLd.xmass2_1 * RbtLd.xmass2_cgz1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgz2 + RbtLd.xmass2_3 * RbtLd.xmass2_cgz3) / xmass2);
        }

        /// <summary>
        /// Calculates the x-coordinate for CoG on Upper Arm and Rear Housing mass
        /// </summary>
        public double Xmass3_CoG_x(RobotLoad RbtLd, double xmass3)
        {
            return ((RbtLd.xmass3_1 * RbtLd.xmass3_cgx1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgx2 + RbtLd.xmass3_3 * RbtLd.xmass3_cgx3) / xmass3);
        }


        /// <summary>
        /// Calculates the y-coordinate for CoG on Upper Arm and Rear Housing mass
        /// </summary>
        public double Xmass3_CoG_y(RobotLoad RbtLd, double xmass3)
        {
            return ((RbtLd.xmass3_1 * RbtLd.xmass3_cgy1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgy2 + RbtLd.xmass3_3 * RbtLd.xmass3_cgy3) / xmass3);
        }
        /// <summary>
        /// Calculates the z-coordinate for CoG on Upper Arm and Rear Housing mass
        /// </summary>
        public double Xmass3_CoG_z(RobotLoad RbtLd, double xmass3)
        {
            return ((RbtLd.xmass3_1 * RbtLd.xmass3_cgz1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgz2 + RbtLd.xmass3_3 * RbtLd.xmass3_cgz3) / xmass3);
        }

        /// <summary>
        /// Calculates the x-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass4_CoG_x(RobotLoad RbtLd, double xmass4)
        {
            return ((RbtLd.xmass4_1 * RbtLd.xmass4_cgx1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgx2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgx3) / xmass4);
        }
        /// <summary>
        /// Calculates the y-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass4_CoG_y(RobotLoad RbtLd, double xmass4)
        {
            return ((RbtLd.xmass4_1 * RbtLd.xmass4_cgy1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgy2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgy3) / xmass4);
        }

        /// <summary>
        /// Calculates the z-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass4_CoG_z(RobotLoad RbtLd, double xmass4)
        {
            return ((RbtLd.xmass4_1 * RbtLd.xmass4_cgz1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgz2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgz3) / xmass4);
        }
        /// <summary>
        /// Calculates the x-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass5_CoG_x(RobotLoad RbtLd, double xmass5)
        {
            return ((RbtLd.xmass5_1 * RbtLd.xmass5_cgx1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgx2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgx3) / xmass5);
        }

        /// <summary>
        /// Calculates the y-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass5_CoG_y(RobotLoad RbtLd, double xmass5)
        {
            return ((RbtLd.xmass5_1 * RbtLd.xmass5_cgy1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgy2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgy3) / xmass5);
        }

        /// <summary>
        /// Calculates the z-coordinate for CoG on Tube Shaft and Wrist mass
        /// </summary>
        public double Xmass5_CoG_z(RobotLoad RbtLd, double xmass5)
        {
            return ((RbtLd.xmass5_1 * RbtLd.xmass5_cgz1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgz2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgz3) / xmass5);
        }

        //Calculate acceleration limit of Reorientation arm [kgm2]
        public double Jaxel5(RobotData RbtDa, RobotLoad RbtLd)
        {
            double THW_cgx = THW_CoG_x(RbtLd);
            double THW_cgy = THW_CoG_y(RbtLd);
            double THW_cgz = THW_CoG_z(RbtLd);
            double Rxy = Math.Sqrt(THW_cgx * THW_cgx + THW_cgy * THW_cgy);
            // The larger of Jx and Jy is used, because axis 5 can turn either way.
            double THW_Jall = Math.Max(THW_Jx(RbtLd), THW_Jy(RbtLd));
            double Kossa_handcalc = RbtDa.L_tilthus;
            double M_hand = THW_Total_mass(RbtLd);
            // Parallel-axis inertia about axis 5: m·((z+L_tilthus)² + r_xy²) + J.
            return ((THW_cgz + Kossa_handcalc) * (THW_cgz + Kossa_handcalc) + Rxy * Rxy) * THW_Total_mass(RbtLd) + THW_Jall;
        }

        //Calculate acceleration limit of WRIST AXIS 6
        public double Jaxel6(RobotLoad RbtLd)
        {
            double THW_cgx = THW_CoG_x(RbtLd);
            double THW_cgy = THW_CoG_y(RbtLd);
            double THW_cgz = THW_CoG_z(RbtLd);
            double Rxy = Math.Sqrt(THW_cgx * THW_cgx + THW_cgy * THW_cgy);
            // Parallel-axis inertia about axis 6: m·r_xy² + Jz.
            return (Rxy * Rxy * THW_Total_mass(RbtLd) + THW_Jz(RbtLd));
        }

        /// <summary>
        /// Calculates the limithand-robot with regard to payload for arm, wrist and center of gravity.
        /// Italic means the calcualtion is done by hand instead of matrix for better overview (all investigation can be done in cartesian coordinate system immediatily)
        /// </summary>
        public void Calculate_Limits(RobotData RbtDa, RobotLoad RbtLd, double mass)      //Special parameter mass is for rating wrist
        {
            double THW_Jall = THW_Jx(RbtLd);
            double THW_Jy_all = THW_Jy(RbtLd);
            double THW_Jz_all = THW_Jz(RbtLd);
            //Maximum allowed load due to M5,a force limit, add Loffset5 and add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[0, 1] = (RbtDa.T5a_stat / (g * mass)) - RbtDa.L_tilthus + limitMargin;

            //Maximum allowed load due to M6,b torque limit, add Loffset5 and add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[0, 2] = (RbtDa.T6b_stat / (g * mass)) + limitMargin;

            //Check if M6,b or M6,c limit is highest and calculate data accordingly
            double Temp_hand1;
            // Row 0 describes a circle of radius E+L_tilthus centred L_tilthus below the flange.
            // Its reach at z=0 is sqrt((E+Lt)² − Lt²). For example, E=0.3 and Lt=0.2 give
            // sqrt(0.25−0.04)=0.458 m. A non-positive radicand is mapped to 0 so that Math.Sqrt is
            // never given a negative number.
            if (((LimitMatrix[0, 1] + RbtDa.L_tilthus) * (LimitMatrix[0, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus) <= 0)
            {
                Temp_hand1 = 0;
            }
            else
            {
                Temp_hand1 = Math.Sqrt((LimitMatrix[0, 1] + RbtDa.L_tilthus) * (LimitMatrix[0, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
            }
            // Columns hold: 1 the reach along z, 2 the reach at 90 degrees, 3 the z of the 90
            // degree corner, and 4 the reach at 135 degrees (z=0). When T6b cuts inside the
            // circle, the corner collapses onto the x-axis, so column 3 is 0 and column 4 equals
            // column 2.
            if (Temp_hand1 < LimitMatrix[0, 2])	//T6b is worst, because can add extra mass at L_kossa
            {
                LimitMatrix[0, 2] = Temp_hand1; //Reduce E1 value to T6b value
                LimitMatrix[0, 3] = 0;        //Load is at z=0
                LimitMatrix[0, 4] = Temp_hand1; //Load is at x=E1, if other coordinate is 0
            }
            else    //T6c is worst
            {
                // The z of the corner is where the row circle meets the vertical line x = column
                // 2: sqrt((E+Lt)² − x²) − Lt.
                LimitMatrix[0, 3] = Math.Sqrt((LimitMatrix[0, 1] + RbtDa.L_tilthus) * (LimitMatrix[0, 1] + RbtDa.L_tilthus) - LimitMatrix[0, 2] * LimitMatrix[0, 2]) - RbtDa.L_tilthus;	//Get Z value. 
                LimitMatrix[0, 4] = (RbtDa.T6c_stat / (g * mass)) + limitMargin;
            }

            //Maximum allowed load due to M5,b force limit, add Loffset5 and add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[1, 1] = (RbtDa.T4_stat - RbtLd.armload_4T) / (g * mass) - RbtDa.L_tilthus + limitMargin;

            //Maximum allowed load due to M6,b torque limit, add Loffset5 and add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[1, 2] = (RbtDa.T6b_stat / (g * mass)) + limitMargin;

            //Check if M6,b or M6,c limit is highest and calculate data accordingly
            if (((LimitMatrix[1, 1] + RbtDa.L_tilthus) * (LimitMatrix[1, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus) <= 0)
            {
                Temp_hand1 = 0;
            }
            else
            {
                Temp_hand1 = Math.Sqrt((LimitMatrix[1, 1] + RbtDa.L_tilthus) * (LimitMatrix[1, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
            }
            if (Temp_hand1 < LimitMatrix[1, 2])	//T6b is worst, because can add extra mass at L_kossa
            {
                LimitMatrix[1, 2] = Temp_hand1; //Reduce E1 value to T6b value
                LimitMatrix[1, 3] = 0;        //Load is at z=0
                LimitMatrix[1, 4] = Temp_hand1; //Load is at x=E1, if other coordinate is 0
            }
            else    //T6c is worst
            {
                LimitMatrix[1, 3] = Math.Sqrt((LimitMatrix[1, 1] + RbtDa.L_tilthus) * (LimitMatrix[1, 1] + RbtDa.L_tilthus) -
                    LimitMatrix[1, 2] * LimitMatrix[1, 2]) - RbtDa.L_tilthus;	//Get Z value. 
                LimitMatrix[1, 4] = (RbtDa.T6c_stat / (g * mass)) + limitMargin;
            }

            //Maximum allowed load due to Acc5,a limit, add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[2, 1] = (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc5a) +
                Math.Sqrt((-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc5a) * (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2.0 * RbtDa.Acc5a)) - RbtDa.J0_xy / mass + RbtDa.T5a_acc / (mass * RbtDa.Acc5a))) -
                RbtDa.L_tilthus + limitMargin);

            //Maximum allowed load due to Acc6, limit, add tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[2, 2] = (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc6b) +
                Math.Sqrt((-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc6b) * (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2.0 * RbtDa.Acc6b)) - RbtDa.J0_xy / mass + RbtDa.T6b_acc / (mass * RbtDa.Acc6b))) +
                limitMargin);

            //Check if T6b or T6c limit is highest and calculate data accordingly
            if (((LimitMatrix[2, 1] + RbtDa.L_tilthus) * (LimitMatrix[2, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus) <= 0)
            {
                Temp_hand1 = 0;
            }
            else
            {
                Temp_hand1 = Math.Sqrt((LimitMatrix[2, 1] + RbtDa.L_tilthus) * (LimitMatrix[2, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
            }
            if (Temp_hand1 < LimitMatrix[2, 2])	//T6b is worst, because can add extra mass at L_kossa
            {
                LimitMatrix[2, 2] = Temp_hand1; //Reduce E1 value to T6b value
                LimitMatrix[2, 3] = 0;        //Load is at z=0
                LimitMatrix[2, 4] = Temp_hand1; //Load is at x=E1, if other coordinate is 0
            }
            else    //T6c is worst
            {
                LimitMatrix[2, 3] = Math.Sqrt((LimitMatrix[2, 1] + RbtDa.L_tilthus) * (LimitMatrix[2, 1] + RbtDa.L_tilthus) -
                    LimitMatrix[2, 2] * LimitMatrix[2, 2]) - RbtDa.L_tilthus;	//Get Z value. 
                // This is the quadratic root for the T6c acceleration limit, which gives the
                // horizontal reach at the 135 degree point. A negative radicand yields NaN, as
                // above.
                LimitMatrix[2, 4] = (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc6c) +
                    Math.Sqrt((-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2 * RbtDa.Acc6c) * (-g * Math.Cos(ToRadians(RbtDa.phi5)) / (2.0 * RbtDa.Acc6c)) - RbtDa.J0_xy / mass +
                    RbtDa.T6c_acc / (mass * RbtDa.Acc6c))) + limitMargin);
            }

            //Maximum allowed load due to T3 limit, add Loffset5, Lof_tilthus and tiny extra to ensure that total maximum torque is not overloaded
            LimitMatrix[3, 1] = (((RbtDa.T3_max - RbtLd.armload_3 - RbtDa.T3_arm)) / (g * mass)) - RbtDa.L3 - RbtDa.L_tilthus + limitMargin;

            if (LimitMatrix[3, 1] > 0)
            {
                LimitMatrix[3, 2] = Math.Sqrt((LimitMatrix[3, 1] + RbtDa.L_tilthus) * (LimitMatrix[3, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
                LimitMatrix[3, 3] = 0;
                LimitMatrix[3, 4] = LimitMatrix[3, 2];
            }
            else
            {
                LimitMatrix[3, 2] = 0;
                LimitMatrix[3, 3] = 0;
                LimitMatrix[3, 4] = 0;
            }

            //Maximum allowed load due to T2,a limit, add Loffset5, Lof_tilthus and tiny extra to ensure that total maximum torque is not overloaded
            if (Math.Round(((RbtDa.T2a_max - RbtDa.T2a_arm - RbtLd.armload_2a - RbtDa.T2a_damp) / (g * RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2a)))), 2) >= mass)
            {
                LimitMatrix[4, 1] = LimitMatrix[1, 1];
            }
            else
            {
                LimitMatrix[4, 1] = 0;
            }
            if (LimitMatrix[4, 1] > 0)
            {
                LimitMatrix[4, 2] = Math.Sqrt((LimitMatrix[4, 1] + RbtDa.L_tilthus) * (LimitMatrix[4, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
                LimitMatrix[4, 3] = 0;
                LimitMatrix[4, 4] = LimitMatrix[4, 2];
            }
            else
            {
                LimitMatrix[4, 2] = 0;
                LimitMatrix[4, 3] = 0;
                LimitMatrix[4, 4] = 0;
            }

	//Maximum allowed load due to T2,b limit, add Loffset5, Lof_tilthus and tiny extra to ensure that total maximum torque is not overloaded
            if (Math.Round(Math.Abs((RbtDa.T2b_max - RbtDa.T2b_arm - RbtDa.T2b_arm_limit - RbtDa.T2b_damp) / (g * RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2b)))), 2) >= mass)
            {
                LimitMatrix[5, 1] = LimitMatrix[1, 1];
            }
            else
            {
                LimitMatrix[5, 1] = 0;
            }

            if (LimitMatrix[5, 1] > 0)
            {
                LimitMatrix[5, 2] = Math.Sqrt((LimitMatrix[5, 1] + RbtDa.L_tilthus) * (LimitMatrix[5, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
                LimitMatrix[5, 3] = 0;
                LimitMatrix[5, 4] = LimitMatrix[5, 2];
            }
            else
            {
                LimitMatrix[5, 2] = 0;
                LimitMatrix[5, 3] = 0;
                LimitMatrix[5, 4] = 0;
            }

	//Maximum allowed load due to J5, add Loffset5 and tiny extra to our Z limit, add tiny extra in rate matrix
            double temp_jmax;
            // Only the larger of Jx and Jy is kept, since axis 5 can swing the load about either
            // one.
            double THW_Jaxis5xy_max = Math.Max(THW_Jall, THW_Jy_all); 	//Already find out which of Jx and Jy is higher, throw away the smallest

            if (RbtDa.J5_max > THW_Jaxis5xy_max)
            {
                // From m·r² + J ≤ J5_max, the allowed lever is r = sqrt((J5_max − J)/m), less
                // L_tilthus. For example, J5_max=200 and J=20 with 100 kg give sqrt(1.8)=1.342 m,
                // and with Lt=0.2 the result is 1.142 m. The guard keeps the radicand positive.
                LimitMatrix[6, 1] = Math.Sqrt((RbtDa.J5_max - THW_Jaxis5xy_max) / mass) - RbtDa.L_tilthus + limitMargin;
            }
            else
            {
                LimitMatrix[6, 1] = 0;
            }

            // A negative reach means the load is already too far inside the J5 circle. The whole
            // row is then zeroed so that the minimum below gives 0.
            if (LimitMatrix[6, 1] < 0)
            {
                LimitMatrix[6, 1] = 0;
                LimitMatrix[6, 2] = 0;
                LimitMatrix[6, 3] = 0;
                LimitMatrix[6, 4] = 0;
            }
            else
            {
		//Get maximum allowed load due to J6 [kg], add tiny extra to ensure that total is not overloaded
                if (RbtDa.J6_max > THW_Jz_all)
                {
                    // The J6 reach is sqrt((J6_max − Jz)/m), with no L_tilthus offset because axis
                    // 6 runs through the flange.
                    LimitMatrix[6, 4] = Math.Sqrt((RbtDa.J6_max - THW_Jz_all) / mass) + limitMargin;
                }
                else
                {
                    LimitMatrix[6, 4] = 0;
                }

		//Calculate the limit of M6 (Z,L) in this limit, E. g. second out of three limits in T7
                temp_jmax = Math.Sqrt((LimitMatrix[6, 1] + RbtDa.L_tilthus) * (LimitMatrix[6, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);

		//Check if M6 or J5 limit is higher and calculate data accordingly
                if (temp_jmax < LimitMatrix[6, 4])	//Check if J6 is worst by comparing E3 and L3
                {
                    LimitMatrix[6, 2] = temp_jmax; //Reduce E3 value to L3 value
                    LimitMatrix[6, 3] = 0;        //Load is at z=0
                    LimitMatrix[6, 4] = temp_jmax;  //Load is at x=E3, if other coordinate is 0
                }
                else    //J5 is worst
                {
                    LimitMatrix[6, 2] = LimitMatrix[6, 4];	//Set to J6 limit, in order to avoid negative value
                    LimitMatrix[6, 3] = Math.Sqrt((LimitMatrix[6, 1] + RbtDa.L_tilthus) * (LimitMatrix[6, 1] + RbtDa.L_tilthus) -
                        LimitMatrix[6, 2] * LimitMatrix[6, 2]) - RbtDa.L_tilthus;	//Get L value. 
                }

            }
	//Check smallest value of E1 and E3. This will then define at which x value L2 is smalles! Y is neglected.
            LimitMatrix[7, 1] = Math.Min((LimitMatrix[0, 1]), Math.Min(LimitMatrix[1, 1], Math.Min(LimitMatrix[2, 1], Math.Min(LimitMatrix[3, 1], Math.Min(LimitMatrix[4, 1], Math.Min(LimitMatrix[5, 1], LimitMatrix[6, 1])))))); //X limit
            LimitMatrix[7, 2] = Math.Min((LimitMatrix[1, 2]), Math.Min(LimitMatrix[2, 2], Math.Min(LimitMatrix[3, 2], Math.Min(LimitMatrix[4, 2], Math.Min(LimitMatrix[5, 2], LimitMatrix[6, 2])))));
            LimitMatrix[7, 3] = Math.Min((LimitMatrix[1, 3]), Math.Min(LimitMatrix[2, 3], Math.Min(LimitMatrix[3, 3], Math.Min(LimitMatrix[4, 3], Math.Min(LimitMatrix[5, 3], LimitMatrix[6, 3])))));
            LimitMatrix[7, 4] = Math.Min((LimitMatrix[1, 4]), Math.Min(LimitMatrix[2, 4], Math.Min(LimitMatrix[3, 4], Math.Min(LimitMatrix[4, 4], Math.Min(LimitMatrix[5, 4], LimitMatrix[6, 4])))));
	
	//Check if load is on z-axis or not. 
            if (LimitMatrix[7, 1] > 0)
            {
                // Once each column has been reduced to its own minimum, the corner must lie on the
                // governing circle. The z value is therefore recomputed from the minimum reach in
                // column 1, provided the circle still reaches past column 2.
                double Phi5_max = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
                if (Phi5_max > LimitMatrix[7, 2])
                {
                    LimitMatrix[7, 3] = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - LimitMatrix[7, 2] * LimitMatrix[7, 2]) - RbtDa.L_tilthus;
                }
            }
            // The exact comparison with 0 works because every branch that puts the corner on the
            // x-axis assigns a literal 0.
            if (LimitMatrix[7, 3] == 0)
            {
                LimitMatrix[7, 4] = LimitMatrix[7, 2];
            }
	//Check if value in j-matrix is below 0, then set to 0, avoid math error
            for (int i = 1; i <= no_of_col; i++)
            {
                if (LimitMatrix[7, i] < 0)
                {
                    LimitMatrix[7, i] = 0;
                }
            }
            //--------------------------------------------------------
            //Check smallest value of E1 and E3. This will then define at which x value L2 is smalles! Y is neglected.
            LimitMatrixNoJ[7, 1] = Math.Min(LimitMatrix[1, 1], Math.Min(LimitMatrix[2, 1], Math.Min(LimitMatrix[3, 1], Math.Min(LimitMatrix[4, 1], LimitMatrix[5, 1])))); //X limit
            LimitMatrixNoJ[7, 2] = Math.Min(LimitMatrix[1, 2], Math.Min(LimitMatrix[2, 2], Math.Min(LimitMatrix[3, 2], Math.Min(LimitMatrix[4, 2], LimitMatrix[5, 2]))));
            LimitMatrixNoJ[7, 3] = Math.Min(LimitMatrix[1, 3], Math.Min(LimitMatrix[2, 3], Math.Min(LimitMatrix[3, 3], Math.Min(LimitMatrix[4, 3], LimitMatrix[5, 3]))));
            LimitMatrixNoJ[7, 4] = Math.Min(LimitMatrix[1, 4], Math.Min(LimitMatrix[2, 4], Math.Min(LimitMatrix[3, 4], Math.Min(LimitMatrix[4, 4], LimitMatrix[5, 4]))));

	//Check if load is on z-axis or not. 
            if (LimitMatrixNoJ[7, 1] > 0)
            {
                double Phi5_max = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - RbtDa.L_tilthus * RbtDa.L_tilthus);
                if (Phi5_max > LimitMatrixNoJ[7, 2])
                {
                    LimitMatrixNoJ[7, 3] = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - LimitMatrixNoJ[7, 2] * LimitMatrixNoJ[7, 2]) - RbtDa.L_tilthus;
                }
            }
            if (LimitMatrixNoJ[7, 3] == 0)
            {
                LimitMatrixNoJ[7, 4] = LimitMatrixNoJ[7, 2];
            }

	//Check if value in j-matrix is below 0, then set to 0, avoid math error
            for (int i = 1; i <= no_of_col; i++)
            {
                if (LimitMatrixNoJ[7, i] < 0)
                {
                    LimitMatrixNoJ[7, i] = 0;
                }
            }
        }

    //Calculation of matrix for Robot Limit Curve
        public void Calculate_ChartData(RobotData RbtDa)
        {
            //First is zero load
            ChartMatrix[1, 1] = 0;
            // Point 1 is the top of the curve on the z-axis, that is, the z reach with zero
            // horizontal offset.
            ChartMatrix[1, 2] = LimitMatrix[7, 1];

            //Rating values 20, 40, 60 and 80 %
            ChartMatrix[2, 1] = 0.2 * LimitMatrix[7, 2];
            // Each chart point lies on the governing circle at x = fraction·column 2. For example,
            // L0=0.5, Lt=0.2 and x=0.1 give sqrt(0.49−0.01)−0.2 = 0.493 m. When x is not inside
            // the circle the point is set to 0.
            if (LimitMatrix[7, 1] + RbtDa.L_tilthus > ChartMatrix[2, 1])
            {
                ChartMatrix[2, 2] = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - ChartMatrix[2, 1] * ChartMatrix[2, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrix[2, 2] = 0;
            }

            ChartMatrix[3, 1] = 0.4 * LimitMatrix[7, 2];
            if (LimitMatrix[7, 1] + RbtDa.L_tilthus > ChartMatrix[3, 1])
            {
                ChartMatrix[3, 2] = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - ChartMatrix[3, 1] * ChartMatrix[3, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrix[3, 2] = 0;
            }

            ChartMatrix[4, 1] = 0.6 * LimitMatrix[7, 2];
            if (LimitMatrix[7, 1] + RbtDa.L_tilthus > ChartMatrix[4, 1])
            {
                ChartMatrix[4, 2] = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - ChartMatrix[4, 1] * ChartMatrix[4, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrix[4, 2] = 0;
            }

            ChartMatrix[5, 1] = 0.8 * LimitMatrix[7, 2];
            if (LimitMatrix[7, 1] + RbtDa.L_tilthus > ChartMatrix[5, 1])
            {
                ChartMatrix[5, 2] = Math.Sqrt((LimitMatrix[7, 1] + RbtDa.L_tilthus) * (LimitMatrix[7, 1] + RbtDa.L_tilthus) - ChartMatrix[5, 1] * ChartMatrix[5, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrix[5, 2] = 0;
            }

            //Then 2 for each of the limits
            ChartMatrix[6, 1] = LimitMatrix[7, 2];
            ChartMatrix[6, 2] = LimitMatrix[7, 3];
            ChartMatrix[7, 1] = LimitMatrix[7, 4];
            ChartMatrix[7, 2] = 0;

            //Check same as before, if Z will is below 0 or X,Y negative, then set to 0
            for (int i = 1; i <= no_of_rows; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    if (ChartMatrix[i, j] < 0)
                    {
                        ChartMatrix[i, j] = 0;
                    }
                }
            }
        }

    //Calculation of matrix for Robot Limit Curve
        public void Calculate_ChartDataNoJ(RobotData RbtDa)
        {
            //First is zero load
            ChartMatrixNoJ[1, 1] = 0;
            ChartMatrixNoJ[1, 2] = LimitMatrixNoJ[7, 1];

            //Rating values 20, 40, 60 and 80 %
            ChartMatrixNoJ[2, 1] = 0.2 * LimitMatrixNoJ[7, 2];
            if (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus > ChartMatrixNoJ[2, 1])
            {
                ChartMatrixNoJ[2, 2] = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - ChartMatrixNoJ[2, 1] * ChartMatrixNoJ[2, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrixNoJ[2, 2] = 0;
            }

            ChartMatrixNoJ[3, 1] = 0.4 * LimitMatrixNoJ[7, 2];
            if (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus > ChartMatrixNoJ[3, 1])
            {
                ChartMatrixNoJ[3, 2] = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - ChartMatrixNoJ[3, 1] * ChartMatrixNoJ[3, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrixNoJ[3, 2] = 0;
            }

            ChartMatrixNoJ[4, 1] = 0.6 * LimitMatrixNoJ[7, 2];
            if (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus > ChartMatrixNoJ[4, 1])
            {
                ChartMatrixNoJ[4, 2] = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - ChartMatrixNoJ[4, 1] * ChartMatrixNoJ[4, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrixNoJ[4, 2] = 0;
            }

            ChartMatrixNoJ[5, 1] = 0.8 * LimitMatrixNoJ[7, 2];
            if (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus > ChartMatrixNoJ[5, 1])
            {
                ChartMatrixNoJ[5, 2] = Math.Sqrt((LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) * (LimitMatrixNoJ[7, 1] + RbtDa.L_tilthus) - ChartMatrixNoJ[5, 1] * ChartMatrixNoJ[5, 1]) - RbtDa.L_tilthus;
            }
            else
            {
                ChartMatrixNoJ[5, 2] = 0;
            }

            //Then 2 for each of the limits
            ChartMatrixNoJ[6, 1] = LimitMatrixNoJ[7, 2];
            ChartMatrixNoJ[6, 2] = LimitMatrixNoJ[7, 3];
            ChartMatrixNoJ[7, 1] = LimitMatrixNoJ[7, 4];
            ChartMatrixNoJ[7, 2] = 0;

            //Check same as before, if Z will is below 0 or X,Y negative, then set to 0
            for (int i = 1; i <= no_of_rows; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    if (ChartMatrixNoJ[i, j] < 0)
                    {
                        ChartMatrixNoJ[i, j] = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Check the CoG against all filters, get Rating values
        /// </summary>
        /// <returns>filter values matrix</returns>
        public void Calculate_RatingValues(RobotData RbtDa, RobotLoad RbtLd, bool wristdown, int phi)
        {
            // Calculate_Limits and Calculate_ChartData must already have run, and the armload
            // fields must already be set. Each rating is a fraction in which 1.0 means 100 % of
            // the limit.
            RatingValues[1] = Mass_Rating(RbtDa, RbtLd, wristdown, phi); 	//Calculate mass rating value
            RatingValues[2] = cogZ_Rating(RbtDa, RbtLd, ChartMatrix[1, 2]); 	//Calculate CoGz rating value
            // ChartMatrix[7,1] is the 135 degree reach, but the cog helpers take their limits
            // directly from LimitMatrix.
            RatingValues[3] = cogL_Rating(RbtDa, RbtLd, ChartMatrix[7, 1]); 	//Calculate CoGL rating value
            RatingValues[4] = JXY_Rating(RbtDa, RbtLd);	//Calculate Jxy rating value
            RatingValues[5] = JZ_Rating(RbtDa, RbtLd);		//Calculate Jz rating value
            //Different Axis rating
            RatingValues[6] = Math.Max(T6_Rating(RbtDa, RbtLd), Acc6_Rating(RbtDa, RbtLd)); 	//T6 and Acc6
            RatingValues[7] = Math.Max(T5_Rating(RbtDa, RbtLd), Acc5_Rating(RbtDa, RbtLd));	//T5 and Acc5
            RatingValues[8] = T4_Rating(RbtDa, RbtLd); 	//T4
            RatingValues[9] = T3_Rating(RbtDa, RbtLd);     //T3
            RatingValues[10] = Math.Max(T2a_Rating(RbtDa, RbtLd), T2b_Rating(RbtDa, RbtLd)); //T2a and T2b
            // Negative ratings, for example from a load below the pivot, are reported as 0.
            for (int i = 1; i <= 10; i++)
            {
                if (RatingValues[i] < 0)
                {
                    RatingValues[i] = 0;
                }
            }
        }
        /// <summary>
        /// Check the CoG against all filters, get Rating values
        /// </summary>
        /// <returns>filter values matrix</returns>
        public void Calculate_RatingValuesNoJ(RobotData RbtDa, RobotLoad RbtLd, bool wristdown, int phi)
        {
            RatingValues_NoJ[1] = Mass_Rating(RbtDa, RbtLd, wristdown, phi); 	//Calculate mass rating value
            RatingValues_NoJ[2] = cogZ_RatingNoJ(RbtDa, RbtLd, ChartMatrixNoJ[1, 2]); 	//Calculate CoGz rating value
            RatingValues_NoJ[3] = cogL_RatingNoJ(RbtDa, RbtLd, ChartMatrixNoJ[7, 1]); 	//Calculate CoGL rating value
            RatingValues_NoJ[4] = JXY_Rating(RbtDa, RbtLd);	//Calculate Jxy rating value
            RatingValues_NoJ[5] = JZ_Rating(RbtDa, RbtLd);		//Calculate Jz rating value
            //Different Axis rating
            RatingValues_NoJ[6] = Math.Max(T6_Rating(RbtDa, RbtLd), Acc6_Rating(RbtDa, RbtLd)); 	//T6 and Acc6
            RatingValues_NoJ[7] = Math.Max(T5_Rating(RbtDa, RbtLd), Acc5_Rating(RbtDa, RbtLd));	//T5 and Acc5
            RatingValues_NoJ[8] = T4_Rating(RbtDa, RbtLd); 	//T4
            RatingValues_NoJ[9] = T3_Rating(RbtDa, RbtLd);     //T3
            RatingValues_NoJ[10] = Math.Max(T2a_Rating(RbtDa, RbtLd), T2b_Rating(RbtDa, RbtLd)); //T2a and T2b
            for (int i = 1; i <= 10; i++)
            {
                if (RatingValues_NoJ[i] < 0)
                {
                    RatingValues_NoJ[i] = 0;
                }
            }
        }
        /// <summary>
        /// Rating of mass
        /// </summary>
        /// <returns>filter mass value</returns>
        public double Mass_Rating(RobotData RbtDa, RobotLoad RbtLd, bool wristdown, int phi)
        {
            double rating_mass = 0;
            double THW_mass = THW_Total_mass(RbtLd); // Mass of THW

            // A zero or negative total mass gives rating 0, which also avoids dividing by zero.
            if (THW_mass > 0)
            {
                // With a tilted wrist the mass is rated against wrist_Mmax_tilt instead of
                // THW_max.
                if (wristdown) 	//angle of wrist is larger than 0 degree
                {
                    //Rating of THW_Total_mass is equal to THW value / THW max*100
                    rating_mass = THW_mass / RbtDa.wrist_Mmax_tilt;	// [%/100]
                    return rating_mass;
                }
                else
                {
                    //Rating of THW_Total_mass is equal to THW value / THW max*100
                    rating_mass = THW_mass / RbtDa.THW_max;	// [%/100]
                    return rating_mass;
                }
            }
            else
            {
                return 0; // in case of error
            }
        }
        /// <summary>
        /// Rating of z Center of Gravity based on matrix data
        /// </summary>
        /// <returns>filter z value</returns>
        double cogZ_Rating(RobotData RbtDa, RobotLoad RbtLd, double Zmax)
        {
            double rating_Z = 0;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            double limitLz; //Value from the charts
            double limitL0 = LimitMatrix[7, 1];
            double limitL90 = LimitMatrix[7, 2];
            double limitLz90 = LimitMatrix[7, 3];
            double limitL135 = LimitMatrix[7, 4];

            limitLz = 0;

            //Calculate rating of z CoG
            if (CGl < 0)
            {
                rating_Z = 0;
            }
            else if (CGl <= limitL90)
            {
                // Below the 90 degree corner, the allowed z is the height of the governing circle
                // at horizontal distance CGl.
                limitLz = Math.Sqrt((limitL0 + RbtDa.L_tilthus) * (limitL0 + RbtDa.L_tilthus) - CGl * CGl) - RbtDa.L_tilthus;
                rating_Z = CGz_THW / limitLz;
            }
            //Maximum rating distance for z,L is inside a 45 deg sector, between 90 and 135 deg
            else if (CGl <= limitL135)
            {
                // Between the corner and the 135 degree point, the allowed z falls linearly from
                // limitLz90 to 0. For example, L90=0.4, L135=0.6, Lz90=0.3 and CGl=0.5 give
                // 0.5·0.3 = 0.15 m.
                limitLz = (limitL135 - CGl) / (limitL135 - limitL90) * limitLz90;
                rating_Z = CGz_THW / limitLz;
            }
            else
            {
                // 10 is a sentinel meaning "not applicable". It is tested by exact equality below,
                // so both places must change together.
                rating_Z = 10; 	//abort evaluation
            }

            //Set error if position is not within limit
            if (rating_Z == 10)
            {
                errLog.AddError("Attention! CoGZ rating is not applicable due to large L offset");
                evLog.AddEvent("Attention! CoGZ rating is not applicable due to large L offset");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Z, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_Z * 100; // [%]
                errLog.AddError("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Z, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_Z * 100; // [%]
                warLog.AddError("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            return rating_Z;
        }

        /// <summary>
        /// Rating of z Center of Gravity based on matrix data
        /// </summary>
        /// <returns>filter z value</returns>
        double cogZ_RatingNoJ(RobotData RbtDa, RobotLoad RbtLd, double Zmax)
        {
            double rating_Z = 0;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            double limitLz = 0; //Value from the charts
            double limitL0 = LimitMatrixNoJ[7, 1];
            double limitL90 = LimitMatrixNoJ[7, 2];
            double limitLz90 = LimitMatrixNoJ[7, 3];
            double limitL135 = LimitMatrixNoJ[7, 4];

            //Calculate rating of z CoG
            if (CGl < 0)
            {
                rating_Z = 0;
            }
            else if (CGl <= limitL90)
            {
                limitLz = Math.Sqrt((limitL0 + RbtDa.L_tilthus) * (limitL0 + RbtDa.L_tilthus) - CGl * CGl) - RbtDa.L_tilthus;
                rating_Z = CGz_THW / limitLz;
            }
            //Maximum rating distance for z,L is inside a 45 deg sector, between 90 and 135 deg
            else if (CGl <= limitL135)
            {
                limitLz = (limitL135 - CGl) / (limitL135 - limitL90) * limitLz90;
                rating_Z = CGz_THW / limitLz;
            }
            else
            {
                rating_Z = 10; 	//abort evaluation
            }

            //Set error if position is not within limit
            if (rating_Z == 10)
            {
                errLog.AddError("Attention! CoGZ rating is not applicable due to large L offset");
                evLog.AddEvent("Attention! CoGZ rating is not applicable due to large L offset");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Z, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_Z * 100; // [%]
                errLog.AddError("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Z, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_Z * 100; // [%]
                warLog.AddError("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            return rating_Z;
        }

        /// <summary>
        /// Rating of L Center of Gravity based on matrix data
        /// </summary>
        /// <returns>filter L value</returns>
        double cogL_Rating(RobotData RbtDa, RobotLoad RbtLd, double Lmax)
        {
            double rating_L = 0;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            double limitLxyz = 0; //Value from the charts
            double limitL0 = LimitMatrix[7, 1];
            double limitL90 = LimitMatrix[7, 2];
            double limitLz90 = LimitMatrix[7, 3];
            double limitL135 = LimitMatrix[7, 4];

            limitLxyz = 0;

            //limitL90 is zero, set maximum rating since no further evaluation can be done
            if (limitL90 <= 0)
            {
                rating_L = 10; //abort evaluation
            }
            //CoGz is below 0 and within 135 deg circle
            else if (CGz_THW < 0)
            {
                // A CoG below the flange is rated against the full 135 degree reach.
                rating_L = CGl / limitL135;
            }
            //Maximum rating distance for z,L is between 0 and 90 deg
            else if (CGz_THW <= limitLz90)
            {
                // Between z=0 and the corner height, the allowed reach shrinks linearly from
                // limitL135 to limitL90. For example, L135=0.6, L90=0.4, Lz90=0.3 and z=0.15 give
                // 0.5 m.
                limitLxyz = limitL135 - (limitL135 - limitL90) / (limitLz90) * CGz_THW;
                rating_L = CGl / limitLxyz;
            }
            //Case when CoGz is above 90 deg circle but close to maximum limit (at x-axis), set to limit
            //Can be when T6 c limit is highest
            else if (CGz_THW <= limitL0)
            {
                // Above the corner, the allowed reach is the horizontal distance to the governing
                // circle at height z.
                limitLxyz = Math.Sqrt((limitL0 + RbtDa.L_tilthus) * (limitL0 + RbtDa.L_tilthus) - (CGz_THW + RbtDa.L_tilthus) * (CGz_THW + RbtDa.L_tilthus));
                rating_L = CGl / limitLxyz;
            }
            //Case when CoGz is above limit with 10% margin, but 90 deg limit is valid
            //E. g. limit is at 900 kg x-coordinate, but CoG is at 1000 kg z-coordiante
            else if ((CGz_THW < limitL0 * lengthMargin) && limitL90 > 0)
            {
                rating_L = CGl / limitL90;
            }
            else
            {
                rating_L = 10; //abort evaluation
            }

            //Set error if position is not within limit
            if (rating_L == 10)
            {
                errLog.AddError("Attention! CoGL rating is not applicable due to large Z offset");
                evLog.AddEvent("Attention! CoGL rating is not applicable due to large Z offset");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_L, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_L * 100; // [%]
                errLog.AddError("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_L, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_L * 100; // [%]
                warLog.AddError("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }

            return rating_L;
        }
        /// <summary>
        /// Rating of L Center of Gravity based on matrix data
        /// </summary>
        /// <returns>filter L value</returns>
        double cogL_RatingNoJ(RobotData RbtDa, RobotLoad RbtLd, double Lmax)
        {
            double rating_L = 0;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            double limitLxyz = 0; //Value from the charts
            double limitL0 = LimitMatrixNoJ[7, 1];
            double limitL90 = LimitMatrixNoJ[7, 2];
            double limitLz90 = LimitMatrixNoJ[7, 3];
            double limitL135 = LimitMatrixNoJ[7, 4];

            //limitL90 is zero, set maximum rating since no further evaluation can be done
            if (limitL90 <= 0)
            {
                rating_L = 10; //abort evaluation
            }
            //CoGz is below 0 and within 135 deg circle
            else if (CGz_THW < 0)
            {
                rating_L = CGl / limitL135;
            }
            //Maximum rating distance for z,L is between 0 and 90 deg
            else if (CGz_THW <= limitLz90)
            {
                limitLxyz = limitL135 - (limitL135 - limitL90) / (limitLz90) * CGz_THW;
                rating_L = CGl / limitLxyz;
            }
            //Case when CoGz is above 90 deg circle but close to maximum limit (at x-axis), set to limit
            //Can be when T6 c limit is highest
            else if (CGz_THW <= limitL0)
            {
                limitLxyz = Math.Sqrt((limitL0 + RbtDa.L_tilthus) * (limitL0 + RbtDa.L_tilthus) - (CGz_THW + RbtDa.L_tilthus) * (CGz_THW + RbtDa.L_tilthus));
                rating_L = CGl / limitLxyz;
            }
            //Case when CoGz is above limit with 10% margin, but 90 deg limit is valid
            //E. g. limit is at 900 kg x-coordinate, but CoG is at 1000 kg z-coordiante
            else if ((CGz_THW < limitL0 * lengthMargin) && limitL90 > 0)
            {
                rating_L = CGl / limitL90;
            }
            else
            {
                rating_L = 10; //abort evaluation
            }

            //Set error if position is not within limit
            if (rating_L == 10)
            {
                errLog.AddError("Attention! CoGL rating is not applicable due to large Z offset");
                evLog.AddEvent("Attention! CoGL rating is not applicable due to large Z offset");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_L, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_L * 100; // [%]
                errLog.AddError("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_L, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_L * 100; // [%]
                warLog.AddError("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }

            return rating_L;
        }
        //Rating of Jxy
        double JXY_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_Jxy;

            //Get mass
            double M_hand = THW_Total_mass(RbtLd);
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double Rxy;
            double THW_Jx_f = THW_Jx(RbtLd);
            double THW_Jy_f = THW_Jy(RbtLd);

            Rxy = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);
            double THW_Jxy_f = Math.Max(THW_Jx_f, THW_Jy_f);
            // The inertia about axis 5 uses the parallel-axis term with the arm z+L_tilthus plus
            // the horizontal offset. This matches the formula in Jaxel5.
            double Jxy_t = ((CGz_THW + RbtDa.L_tilthus) * (CGz_THW + RbtDa.L_tilthus) + Rxy * Rxy) * M_hand + THW_Jxy_f;

            //Get rating, calculated value divided by maximum allowed value from limit. Still [%]
            rating_Jxy = Jxy_t / RbtDa.J5_max;
            return rating_Jxy;
        }

        //Rating of Jz
        double JZ_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_Jz;

            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double M_hand = THW_Total_mass(RbtLd);
            double Rxy;
            double THW_Jz_f = THW_Jz(RbtLd);

            Rxy = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);
            // Axis 6 uses only the horizontal offset, because the flange axis is along z.
            double Jz_t = Rxy * Rxy * M_hand + THW_Jz_f;

            //Get rating, calculated value divided by maximum allowed value from limit. Still [%]
            rating_Jz = Jz_t / RbtDa.J6_max;
            return rating_Jz;
        }

        //Rating of T6,c and Acc6
        double T6_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_T6 = 0;
            double limitLxy; //Value from the charts
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            // In the T6 and Acc6 ratings, the locals take columns 1 to 4 in order under these
            // names, so limitL0 holds the 90 degree reach and limitL90 holds the corner z.
            limitLxy = LimitMatrix[0, 1];
            double limitL0 = LimitMatrix[0, 2];
            double limitL90 = LimitMatrix[0, 3];
            double limitL135 = LimitMatrix[0, 4];

            //Calculate rating of T6
            if (CGz_THW < 0)
            {
                rating_T6 = CGl / limitL135;
            }
            else if (CGz_THW < limitLxy)
            {
                // The horizontal limit at height z is interpolated linearly between the 135 degree
                // reach and the 90 degree reach.
                limitLxy = limitL135 - (limitL135 - limitL0) / limitL90 * CGz_THW;
                rating_T6 = CGl / limitLxy;
            }
            //Lxy at Z axis is zero, catch to avoid math error
            else if (limitL90 * limitLxy == 0)
            {
                rating_T6 = 10;  // abort evaluation, no rating
            }
            else
            {
                limitLxy = limitL135 - (limitL135 - limitL0) / limitL90 * limitLxy;
                rating_T6 = CGl / limitLxy;
            }
            return rating_T6;
        }

        //Rating of T6,c and Acc6
        double Acc6_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_T6 = 0;
            double limitLxy; //Value from the charts
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            limitLxy = LimitMatrix[2, 1];
            double limitL0 = LimitMatrix[2, 2];
            double limitL90 = LimitMatrix[2, 3];
            double limitL135 = LimitMatrix[2, 4];

            //Calculate rating of T6
            if (CGz_THW < 0)
            {
                rating_T6 = CGl / limitL135;
            }
            else if (CGz_THW < limitLxy)
            {
                limitLxy = limitL135 - (limitL135 - limitL0) / limitL90 * CGz_THW;
                rating_T6 = CGl / limitLxy;
            }
            //Lxy at Z axis is zero, catch to avoid math error
            else if (limitL90 * limitLxy == 0)
            {
                rating_T6 = 10;  // abort evaluation, no rating
            }
            else
            {
                limitLxy = limitL135 - (limitL135 - limitL0) / limitL90 * limitLxy;
                rating_T6 = CGl / limitLxy;
            }

            return rating_T6;
        }

        //Rating of T5
        double T5_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_T5 = 0;
            double Ltemp;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            Ltemp = LimitMatrix[0, 1];
            double lMax = LimitMatrix[0, 4];

            //Calculate rating of T5
            if (CGl < 0)
            {
                rating_T5 = 0;
            }
            else if (CGl >= 0 && CGl < lMax)
            {
                // The allowed z is the height of the row circle at CGl. At or beyond the 135
                // degree reach, the height at lMax is used instead.
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - CGl * CGl) - RbtDa.L_tilthus;
                rating_T5 = CGz_THW / Ltemp;
            }
            else if (CGl >= lMax)
            {
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - lMax * lMax) - RbtDa.L_tilthus;
                rating_T5 = CGz_THW / Ltemp;
            }
            return rating_T5;
        }

        //Rating of Acc5
        double Acc5_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_T5 = 0;
            double Ltemp;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            Ltemp = LimitMatrix[2, 1];
            double Lmax = LimitMatrix[2, 4];

            //Calculate rating of T5
            if (CGl < 0)
            {
                rating_T5 = 0;
            }
            else if (CGl >= 0 && CGl < Lmax)
            {
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - CGl * CGl) - RbtDa.L_tilthus;
                rating_T5 = CGz_THW / Ltemp;
            }
            else if (CGl >= Lmax)
            {
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - Lmax * Lmax) - RbtDa.L_tilthus;
                rating_T5 = CGz_THW / Ltemp;
            }

            return rating_T5;
        }

        //Rating of T4
        double T4_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            double rating_T4 = 0;
            double Ltemp;
            double CGx_THW = THW_CoG_x(RbtLd);
            double CGy_THW = THW_CoG_y(RbtLd);
            double CGz_THW = THW_CoG_z(RbtLd);
            double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

            Ltemp = LimitMatrix[1, 1];
            double Lmax = LimitMatrix[1, 4];

            //Calculate rating of T4
            if (CGl < 0)
            {
                rating_T4 = 0;
            }
            else if (CGl >= 0 && CGl < Lmax)
            {
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - CGl * CGl) - RbtDa.L_tilthus;
                rating_T4 = CGz_THW / Ltemp;
            }
            else if (CGl >= Lmax)
            {
                Ltemp = Math.Sqrt((Ltemp + RbtDa.L_tilthus) * (Ltemp + RbtDa.L_tilthus) - Lmax * Lmax) - RbtDa.L_tilthus;
                rating_T4 = CGz_THW / Ltemp;
            }

	//Return rating value
            return rating_T4;
        }

    double T3_Rating(RobotData RbtDa, RobotLoad RbtLd)
	{
		double rating_T3 = 0;

		double M_hand = THW_Total_mass(RbtLd);	// Mass of THW
		double CGx_THW = THW_CoG_x(RbtLd);
		double CGy_THW = THW_CoG_y(RbtLd);
        double CGz_THW = THW_CoG_z(RbtLd);
        double CGl = Math.Sqrt(CGx_THW * CGx_THW + CGy_THW * CGy_THW);

        // The lever about axis 3 is L3 plus the straight distance from the tilt housing to the
        // CoG.
        double t3_Max = (RbtDa.L3 + Math.Sqrt((RbtDa.L_tilthus + CGz_THW) * (RbtDa.L_tilthus + CGz_THW) + CGl * CGl)) * g * M_hand;

		//Calculate rating of T3
        rating_T3 = (t3_Max + RbtLd.armload_3) / (RbtDa.T3_max - RbtDa.T3_arm);
		return Math.Abs(rating_T3);	//Return rating value
	}
	
	//Rating of T2a
	double T2a_Rating(RobotData RbtDa, RobotLoad RbtLd)
	{
		double rating_T2a = 0;
		
		double M_hand = THW_Total_mass(RbtLd);	// Mass of THW
		double CGx_THW = THW_CoG_x(RbtLd);
		double CGy_THW = THW_CoG_y(RbtLd);
        double CGz_THW = THW_CoG_z(RbtLd);

         // Rating of T2a is equal to THW
        double t2a_Max = (RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2a)) * g * M_hand);

		//Calculate rating of T2a
		//Robot doesn't have damper support, don't sutract acctual value
        rating_T2a = (t2a_Max + RbtLd.armload_2a) / (RbtDa.T2a_max - (RbtDa.T2a_arm + RbtDa.T2a_damp));

		return Math.Abs(rating_T2a);	//Return rating value
	}
	
	//Rating of T2b
	double T2b_Rating(RobotData RbtDa, RobotLoad RbtLd)
	{
		double rating_T2b = 0;

		double M_hand = THW_Total_mass(RbtLd);	// Mass of THW
		double CGx_THW = THW_CoG_x(RbtLd);
		double CGy_THW = THW_CoG_y(RbtLd);
        double CGz_THW = THW_CoG_z(RbtLd);

        double t2b_Max = (RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2b)) * g * M_hand) ; //Rating of T2b is equal to THW

		//Calculate rating of T2b
		//Robot doesn't supprt damper, don't sutract acctual value
        rating_T2b = (t2b_Max + RbtLd.armload_2b) / (RbtDa.T2b_max - (RbtDa.T2b_arm + RbtDa.T2b_damp));
		return Math.Abs(rating_T2b);	//Return rating value
	}
	
	/// <summary>
	/// Calucates charts values for load diagram
	/// </summary>
	public void Calculate_ChartValues()
	{
        for (int i = 1; i <= no_of_rows; i++)
        {
            // Chart points go from metres to millimetres and from 1-based matrix rows to a 0-based
            // array.
            ChartValuesX[i - 1] = ChartMatrix[i, 1] * 1000;
            ChartValuesY[i - 1] = ChartMatrix[i, 2] * 1000;
        }
	}

	/// <summary>
	/// Calculates center of gravity in wrist
	/// </summary>
	/// <returns>value centripiental force</returns>
    public double Fcent(double mass, RobotData RbtDa)
	{
        // This is the centripetal force m·r·ω², with ω in rad/s. The axis 1 speed in degrees is
        // scaled by wrist_hast_procent before conversion.
        return mass * RbtDa.wrist_reach * ToRadians(RbtDa.wrist_hast_ax1 * RbtDa.wrist_hast_procent) * ToRadians(RbtDa.wrist_hast_ax1 * RbtDa.wrist_hast_procent);
	}

	/// <summary>
	/// Calculates the rotation angle of the wrist tilt, relative to standard robot
	/// </summary>
	/// <returns>tilt angel of wrist</returns>
    public double Phi_Tilt(double phi, RobotData RbtDa)
	{
        double phi_tilt = ToRadians(phi);
        // Only phi is converted from degrees, so wrist_phi_min must already be in radians.
        phi_tilt = phi_tilt + RbtDa.wrist_phi_min;
		return phi_tilt;
	}

	/// <summary>
	/// Calculates the max allowed weight depending on the wrist tilt angle due to higher max limits is some cases
	/// </summary>
	/// <returns>number for max weight</returns>
    public double Wrist_THW_Max(double phi, RobotData RbtDa)
	{
		double wrist_THW_max = 0;	// Max allowed weight of THW depending on the rotation angle
		
		// The bands are: 0 exactly, (0,5], (5,20] and above 20 degrees. A negative phi matches no
		// band and returns 0.
		if (phi == 0)
		{
			wrist_THW_max = RbtDa.wrist_THW_max_0;
		}
		if (phi > 0 && phi <= 5)
		{
			wrist_THW_max = RbtDa.wrist_THW_max_5;
		}
		if (phi > 5 && phi <= 20)
		{
			wrist_THW_max = RbtDa.wrist_THW_max_20;
		}
		if (phi > 20)
		{
			wrist_THW_max = RbtDa.THW_max;
		}
		return wrist_THW_max;
	}

	/// <summary>
	/// Calculates the rasidual arm length for a Tilted Wrist
	/// </summary>
	/// <returns>value of arm residual length</returns>
	/// <param name="mass"></param>
	/// <param name="phi_tilt"></param>
    public double GetZmin(double mass, double phi_tilt, RobotData RbtDa, double fCent, double mass_jxy_max, RobotLoad RbtLd) //Mass in kg, phi tilt angle in rad
    {
        double limit_T5 = 0, limit_acc5 = 0;
        // A separate instance is used, so the events from XMoment_3axis go to its own log.
        // RbtLd.armload_3 is still overwritten.
        CalculateRobot CalcRob = new CalculateRobot();
        double hand_acc5_alpha = g * Math.Sin(phi_tilt) / 2 / RbtDa.wrist_acc5_tilt;
        double check_t5 = RbtDa.wrist_T5_tilt / mass / g / Math.Sin(phi_tilt) - RbtDa.L_tilthus;
        // The T3 reach when tilted is the free lever divided by sin(phi_tilt). A phi_tilt of 0
        // makes this and the T5 checks divide by zero.
        double check_t3 = ((RbtDa.T3_max - RbtDa.T3_arm - CalcRob.XMoment_3axis(RbtDa, RbtLd)) / mass / g - RbtDa.L3) / Math.Sin(phi_tilt) - RbtDa.L_tilthus;

        // If axis 2 cannot carry the mass at this angle, the limit is forced to 0, which makes the
        // minimum below 0.
        if (mass > Math.Round(((RbtDa.wrist_T2a_tilt - RbtLd.armload_2a) / (g * RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2a)))), 2)) //in this case d 2 doesn't work
        {
           limit_T5 = 0;
        }
        else
        {
            limit_T5 = RbtDa.wrist_T5_tilt / mass / g / Math.Sin(phi_tilt) - RbtDa.L_tilthus;
        }
        if (mass > Math.Round(Math.Abs((RbtDa.wrist_T2b_tilt - RbtLd.armload_2b) / (g * RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2b)))), 2)) //in this case d 3 doesn't work
        {
            limit_acc5 = 0;
        }
        else
        {
            limit_acc5 = RbtDa.wrist_T5_tilt / mass / g / Math.Sin(phi_tilt) - RbtDa.L_tilthus;
        }

        // This check depends only on the centripetal force fCent, not directly on the mass.
        double check_Fcent = RbtDa.wrist_Mcent_max / fCent - RbtDa.L_tilthus; // is not based on mass
        // This is the same quadratic root as the Acc5 limit, with the gravity term scaled by
        // sin(phi_tilt).
        double check_alpha = -hand_acc5_alpha + Math.Sqrt(hand_acc5_alpha * hand_acc5_alpha - RbtDa.J0_xy / mass + RbtDa.wrist_Tacc5_tilt / mass / RbtDa.wrist_acc5_tilt) - RbtDa.L_tilthus;
        double check_jxy = Math.Sqrt((RbtDa.wrist_Jlimit_5 - mass_jxy_max) / mass) - RbtDa.L_tilthus;
        // The smallest candidate governs. Any NaN from a negative radicand makes the result NaN.
        return Math.Min(check_jxy, Math.Min(check_alpha, Math.Min(check_Fcent, Math.Min(limit_acc5, Math.Min(limit_T5, Math.Min(check_t5, check_t3))))));
    }

	/// <summary>
	/// Converts grads to radians
	/// </summary>
	/// <returns>value radiands</returns>
	/// <param name="grads"></param>
	internal double ToRadians (double grads)
	{	
		double radians;
		// 180 degrees gives π.
		radians = (grads * Math.PI / 180);
		return radians;
	}

	/// <summary>
	/// Calculates for a given Z input, which one is the interpolated L limit
	/// </summary>
	/// <returns>rating value</returns>
	/// <param name="Zvalues"></param>
	/// <param name="Lvalues"></param>
    public double GetZRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
    {
        double rating_Ztemp = 0;

        // CoG values are converted to millimetres, so Zvalues and Lvalues must be in millimetres
        // too.
        double X = THW_CoG_x(RbtLd) * 1000; //To avoid to high small numbers giving funny results, convert up to mm
        double Y = THW_CoG_y(RbtLd) * 1000;
        double Z = THW_CoG_z(RbtLd) * 1000;
        double L = Math.Sqrt(X * X + Y * Y);

        // Rating only applies when the horizontal offset lies inside the widest L of the curve.
        // Otherwise the sentinel 10 is returned.
        if (LoadCalc.NumberParse.DistanceInside(L, GetMax(Lvalues)))
        {
            double Limit = FindInterpolatedPointZ(Z, L, Zvalues, Lvalues);
            rating_Ztemp = Z / Limit;
            if (LoadCalc.NumberParse.TooHighPercentage(rating_Ztemp, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_Ztemp * 100; // [%]
                errLog.AddError("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Ztemp, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_Ztemp * 100; // [%]
                warLog.AddError("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGZ is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
        }
        else //If rating is not applicabale, due to too high offset distance
        {
            rating_Ztemp = 10;

            errLog.AddError("Attention! CoGZ rating is not applicable due to large L offset");
            evLog.AddEvent("Attention! CoGZ rating is not applicable due to large L offset");
        }
        return rating_Ztemp;
    }
	/// <summary>
	/// Calculates the interpolated z value
	/// </summary>
	/// <returns>point value where cog is on line</returns>
	/// <param name="cogZ"></param>
	/// <param name="cogL"></param>
	/// <param name="Zvalues"></param>
	/// <param name="Lvalues"></param>
	double FindInterpolatedPointZ (double cogZ, double cogL, double[] Zvalues, double[] Lvalues)
	{
		double interpolatedPointZ=1;
		double delta1; //Y-values
		double delta2; //X-values
		double slopeLine;
		
        // This expects Lvalues to decrease with the index. It interpolates on the first segment
        // whose lower end is at or below cogL. For example, L 300→100 with Z 0→400 at cogL=200
        // gives 200. If no point matches, 1 is returned, so the rating equals Z in millimetres.
        for (int i = 1; i < Lvalues.Length; i++)//For Vector referencing
        {
            if (Lvalues[i] <= cogL)
            {
                double xNext, xPrec, yPrec, yNext;
                xNext = Lvalues[i];
                xPrec = Lvalues[i - 1];
                yPrec = Zvalues[i];
                yNext = Zvalues[i - 1];

                delta1 = yNext - yPrec;
                delta2 = xPrec - xNext;
                slopeLine = delta1 / delta2;
                interpolatedPointZ = slopeLine * (cogL - xNext) + yPrec;
                break;
            }
        }
        return interpolatedPointZ;
	}

	/// <summary>
	/// Calculates the interpolated L value
	/// </summary>
	/// <returns>point value where cog is on line</returns>
	/// <param name="cogZ"></param>
	/// <param name="cogL"></param>
	/// <param name="Zvalues"></param>
	/// <param name="Lvalues"></param>
	double FindInterpolatedPointL (double cogZ, double cogL, double[] Zvalues, double[] Lvalues)
	{
		double interpolatedPointL=1;
		double delta1; //Y-values
		double delta2; //X-values
		double slopeLine;
        // This is the inverse lookup: it finds the first segment whose end z exceeds cogZ and
        // solves that line for L. If none matches, 1 is returned.
        for (int i = 1; i < Lvalues.Length; i++)
        {
            if (Zvalues[i] > cogZ)
            {
                //All values are multiplied by thousand since entered in milimeters.
                double xNext, xPrec, yPrec, yNext;
                xNext = Lvalues[i];
                xPrec = Lvalues[i - 1];
                yPrec = Zvalues[i];
                yNext = Zvalues[i - 1];

                delta1 = yNext - yPrec;
                delta2 = xPrec - xNext;
                slopeLine = delta1 / delta2;
                interpolatedPointL = (cogZ - yPrec) / slopeLine + xNext;
                break;
            }
        }
        return interpolatedPointL;
	}

	/// <summary>
	/// Gets the max value of an array
	/// </summary>
	/// <returns>max value</returns>
	/// <param name="values"></param>
	double GetMax(double[] values)
	{
		// The start value −10000 works as a floor, so an empty array returns −10000 and every
		// distance is then outside.
		double max = -10000;
		for(int i=0; i<values.Length; i++)
		{
			if(values[i] > max)
			{
				max = values[i];		
			}
		}
		return max;
	}
	
	/// <summary>
	/// Calculates for a given Set of L diagram and calculated cog, the CoGL rating
	/// </summary>
	/// <returns>value L point rating</returns>
	/// <param name="Zvalues"></param>
	/// <param name="Lvalues"></param>
    public double GetLRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
    {
        double rating_Ltemp = 0;

        double X = THW_CoG_x(RbtLd) * 1000; //To avoid to high small numbers giving funny results, convert up to mm
        double Y = THW_CoG_y(RbtLd) * 1000;
        double Z = THW_CoG_z(RbtLd) * 1000;
        double L = Math.Sqrt(X * X + Y * Y);

        // CoGL is only rated when z lies inside the tallest point of the curve.
        if (LoadCalc.NumberParse.DistanceInside(Z, GetMax(Zvalues)))
        {
            double Limit = FindInterpolatedPointL(Z, L, Zvalues, Lvalues);
            rating_Ltemp = L / Limit;
            if (LoadCalc.NumberParse.TooHighPercentage(rating_Ltemp, LoadCalc.CheckType.CheckReorient))
            {
                double Rating_percentage = rating_Ltemp * 100; // [%]
                errLog.AddError("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Attention! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
            else if (LoadCalc.NumberParse.TooHighPercentage(rating_Ltemp, LoadCalc.CheckType.CheckReorientWarning))
            {
                double Rating_percentage = rating_Ltemp * 100; // [%]
                warLog.AddError("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
                evLog.AddEvent("Note! CoGL is " + Math.Round(Rating_percentage, 0) + " % of max");
            }
        }
        else //If rating is not applicabale, due to too high offset distance
        {
            rating_Ltemp = 10;

            errLog.AddError("Attention! CoGL rating is not applicable due to large Z offset");
            evLog.AddEvent("Attention! CoGL rating is not applicable due to large Z offset");
        }
        return rating_Ltemp;
    }

    public double GetT6Rating(double phi_tilt, double Mass, RobotLoad RbtLd, RobotData RbtDa)
    {
        double X = THW_CoG_x(RbtLd);
        double Y = THW_CoG_y(RbtLd);
        double Z = THW_CoG_z(RbtLd);
        double L = Math.Sqrt(X * X + Y * Y);
        // When tilted, only the sin(phi_tilt) share of the weight gives torque about axis 6.
        double rat_t6 = Math.Sin(phi_tilt) * Mass * g * L / RbtDa.wrist_T6_tilt;
        return rat_t6;
    }

	/// <summary>
	/// Calculates rating of axis 5 torque limit and acceleration limit, CoG and wrist tilt
	/// </summary>
	/// <returns>rating value</returns>
	/// <param name="phi_tilt"></param>
	/// <param name="Mass"></param>
	/// <param name="RbtLd"></param>
	/// <param name="RbtDa"></param>
    public double GetT5Rating(double phi_tilt, double Mass, RobotLoad RbtLd, RobotData RbtDa)
    {
        double X = THW_CoG_x(RbtLd);
        double Y = THW_CoG_y(RbtLd);
        double Z = THW_CoG_z(RbtLd);
        double L = Math.Sqrt(X * X + Y * Y);

	    // The static T5 torque combines the horizontal lever weighted by cos and the tilt-housing
	    // lever weighted by sin.
	    double rat_T5 = Mass * g * (Math.Cos(phi_tilt) * L + (RbtDa.L_tilthus + Z) * Math.Sin(phi_tilt)) / RbtDa.wrist_T5_tilt;
	    // The acceleration torque is the inertia (m·L², m·(Lt+z)² and J0_xy) times the
	    // acceleration, plus the two gravity terms.
	    double rat_Ac5 = (Mass * RbtDa.wrist_acc5_tilt * L * L + Mass * g * Math.Cos(phi_tilt) * L + Mass * RbtDa.wrist_acc5_tilt * (RbtDa.L_tilthus + Z) * (RbtDa.L_tilthus + Z) + RbtDa.J0_xy * RbtDa.wrist_acc5_tilt + Mass * (RbtDa.L_tilthus + Z) * g * Math.Sin(phi_tilt)) / RbtDa.wrist_Tacc5_tilt;
	
	// The worse of the static and acceleration ratings is reported.
	return Math.Max(rat_T5,rat_Ac5);
    }

    public double GetT3Rating(double phi_tilt, double Mass, RobotLoad RbtLd, RobotData RbtDa)
    {
        double X = THW_CoG_x(RbtLd);
        double Y = THW_CoG_y(RbtLd);
        double Z = THW_CoG_z(RbtLd);
        double L = Math.Sqrt(X * X + Y * Y);
        // The lever about axis 3 when tilted is L3 plus the rotated CoG offset.
        double T3 = (Math.Cos(phi_tilt) * L + RbtDa.L3 + (RbtDa.L_tilthus + Z) * Math.Sin(phi_tilt)) * g * Mass;
        double rat_T3 = (RbtLd.armload_3 + T3) / RbtDa.wrist_T3_tilt;
		return Math.Abs(rat_T3);
	}
	
	public double GetT2aRating (double phi_tilt, double mass, RobotLoad RbtLd, RobotData RbtDa)
	{
        double X = THW_CoG_x(RbtLd);
        double Y = THW_CoG_y(RbtLd);
        double Z = THW_CoG_z(RbtLd);
        // The axis 2 torque depends only on the arm angle phi2a, not on phi_tilt or the CoG.
        double T2 = RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2a)) * g * mass;
        double rat_T2a = (RbtLd.armload_2a + T2) / RbtDa.wrist_T2a_tilt;
		return Math.Abs(rat_T2a);
	}
	
	public double GetT2bRating(double phi_tilt, double mass, RobotLoad RbtLd, RobotData RbtDa)
	{
        double X = THW_CoG_x(RbtLd);
        double Y = THW_CoG_y(RbtLd);
        double Z = THW_CoG_z(RbtLd);

        double T2 = RbtDa.L_uarm * Math.Sin(ToRadians(RbtDa.phi2b)) * g * mass;
        double rat_T2b = (RbtLd.armload_2b + T2) / RbtDa.wrist_T2b_tilt;
		return Math.Abs(rat_T2b);
	}
	
	/// <summary>
	/// Calculates the rating based on Jxy
	/// </summary>
	/// <returns>rating value</returns>
	/// <param name="RbtLd"></param>
	/// <param name="RbtDa"></param>
	public double GetJXY_Rating(RobotData RbtDa, RobotLoad RbtLd)
	{
		double rating_Jxy;
		
		//Get mass
        double M_hand = THW_Total_mass(RbtLd);
        double CGx_THW = THW_CoG_x(RbtLd);
        double CGy_THW = THW_CoG_y(RbtLd);
        double CGz_THW = THW_CoG_z(RbtLd);
        double Rxy;
        double THW_Jx_f = THW_Jx(RbtLd);
        double THW_Jy_f = THW_Jy(RbtLd);

		Rxy = Math.Sqrt (CGx_THW*CGx_THW+CGy_THW*CGy_THW);
        double THW_Jxy_f = Math.Max(THW_Jx_f, THW_Jy_f);
		// This is the same parallel-axis sum as JXY_Rating, but rated against the tilted wrist
		// limit wrist_Jlimit_5.
		double Jxy_t = ((CGz_THW+RbtDa.L_tilthus)*(CGz_THW+RbtDa.L_tilthus)+Rxy*Rxy)*M_hand+THW_Jxy_f;
		
		//Get rating, calculated value divided by maximum allowed value from limit. Still [%]
		rating_Jxy = Jxy_t/RbtDa.wrist_Jlimit_5;
		return rating_Jxy;
	}
	
	//Rating of Jz
	public double GetJZ_Rating(RobotData RbtDa, RobotLoad RbtLd)
	{
		double rating_Jz;

        double M_hand = THW_Total_mass(RbtLd);
        double CGx_THW = THW_CoG_x(RbtLd);
        double CGy_THW = THW_CoG_y(RbtLd);
        double CGz_THW = THW_CoG_z(RbtLd);
        double Rxy;
        double THW_Jz_f = THW_Jz(RbtLd);

		Rxy = Math.Sqrt (CGx_THW*CGx_THW+CGy_THW*CGy_THW);
        double Jz_t = Rxy * Rxy * M_hand + THW_Jz_f;
		
		//Get rating, calculated value divided by maximum allowed value from limit. Still [%]
		rating_Jz = Jz_t/RbtDa.wrist_Jlimit_6;
		return rating_Jz;
	}
    }
}
