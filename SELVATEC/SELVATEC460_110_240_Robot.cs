using RobotCalcPZ;

namespace SELVATEC
{
    /// <summary>
    /// Supplies only fixed model data; the load and motion checks in RobotCalc read these RbtDa
    /// values, so each value must match this model.
    /// </summary>
    public class SELVATEC460_110_240_Robot : RobotCalc
    {
        public SELVATEC460_110_240_Robot()
        {
            // Label for this model; the values set below must belong to the same variant.
            _rbInfo = "SELVATEC460-110/2.40";
            // Data from SELVATEC-460-110-2400.sdf

            RbtDa.Acc6 = 25;        // Rated acceleration Robot
            RbtDa.J0_z = 8;         // Inertia of Base
            RbtDa.J6_max = 70;      // Inertia max tool on Axis 6 
            RbtDa.Jmax_ax1 = 3000;  // Max Inertia on Axis 1 
            RbtDa.reach = 2.4;     //reach from spec

            RbtDa.maxSpeed_ax1 = 130;
            RbtDa.maxSpeed_ax6 = 300;

            RbtDa.T6_acc = 700;     //Max acceleration wears motor Ax6
            RbtDa.T6_stat = 700;    // Max joint torque Ax6
            RbtDa.T1_stat = 6000;   // Max torque Ax1 all motors in use

            // E-stop torque on axis 1 is set above T1_stat (9800 vs 6000).
            RbtDa.T1_Estop = 9800;  // 2 motors ax1

            RbtDa.T6_bend = 1666;

            RbtDa.Lvxl6 = 0.148482;   //Distance from wrist-axis to flange

            RbtDa.k_centr = 0.45;   // Centrifugal correction factor for path calculation
            // Correction factors are given as fractions below one, 0.45 and 0.65.
            RbtDa.k_acc = 0.65;     // Centrifugal correction factor for path calculation

            // Upperarm
            RbtDa.phi3 = 0.0;           // Angle of inclination between arms degr
            RbtDa.T3_arm = 910.0;
            RbtDa.T3_max = 2027;

            RbtDa.L3 = 1.025;        //Length upperarm, J3-J4               

            RbtDa.Mass_upperarm = 150;  //mass Upperarm

            // Axis 2
            RbtDa.Min_angle_ax2 = -42.0;     //  vank vinkel, der kan replaces med en værdi fra modul parameter input,-42
            RbtDa.Max_angle_ax2 = 85.0;      //  vank vinkel, der kan replaces med en værdi fra modul parameter input,85
            RbtDa.T2_max = 2520;        //  Total max torque axis 2. 2 motorer    

            // Lowerarm
            //  Geometry
            RbtDa.L_uarm = 0.945;        //Length Lowerarm, J2-J3 sketch    
            RbtDa.Mass_lowerarm = 90;   //mass Lowerarm
            RbtDa.Cog_x_lowerarm = 0.02;      //meter, Help var broccess, nødvendig til Jr3 calc.
            RbtDa.Cog_z_lowerarm = 0.459;     //meter, Help var broccess, nødvendig til Jr3 calc.

            // Balances
            RbtDa.F0_balance = 0.0;         // No Balance cylinder
            RbtDa.Kspring_balance = 0.0;
            RbtDa.L0_balance = 0.0;
            RbtDa.Lx_balance = 0.0;
            RbtDa.Lz_balance = 0.0;

            // Wrist data
            RbtDa.THW_max = 110.0;  // SELVATEC6600 Hot Strip wrist axis 4-6 degr 
            RbtDa.THW_min = 20.0;    // SELVATEC6650S
        }
    }
}
