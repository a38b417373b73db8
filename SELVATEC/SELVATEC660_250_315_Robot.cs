/*
 * Configures one robot model by having its constructor write fixed values into the inherited RbtDa
 * record and set the inherited _rbInfo label; the class adds no other logic.
 */
namespace SELVATEC
{
    /// <summary>
    /// Description of SELVATEC660_250_315.
    /// </summary>
    public class SELVATEC660_250_315_Robot : RobotCalcPZ.RobotCalc
    {
        public SELVATEC660_250_315_Robot()
        {
            _rbInfo = "SELVATEC660-250/3.15";
            RbtDa.phi3 = 0;
            RbtDa.T6_stat = 550;
            RbtDa.Acc6 = 11;
            RbtDa.J0_z = 30;
            RbtDa.J6_max = 250;
            RbtDa.Jmax_ax1 = 3500;
            RbtDa.T6_acc = 550;
            RbtDa.T3_arm = 965.195335299162;
            RbtDa.T3_max = 4275.8076915;  
            // Lengths are written as a figure divided by 1000, so 1350.0 / 1000 stores 1.35; every
            // other entry divided by 1000 below is scaled the same way.
            RbtDa.L3 = 1350.0 / 1000;
            RbtDa.L_uarm = 1280.0 / 1000;
            RbtDa.T2_max = 3528.28;
            RbtDa.THW_max = 250;
            RbtDa.THW_min = 30;
            RbtDa.reach = 3150.0 / 1000;
            RbtDa.T1_stat = 6000;
            RbtDa.maxSpeed_ax1 = 95;
            RbtDa.maxSpeed_ax6 = 240;
            RbtDa.T6_bend = 1666;
            RbtDa.T1_Estop = 15000;

            RbtDa.Lvxl6 = 145.1 / 1000;
            RbtDa.Lx_balance = 39.7 / 1000;
            RbtDa.Lz_balance = 282.2 / 1000;
            // F0_balance and Kspring_balance are stored as written, unlike the neighbouring
            // balance lengths that are divided by 1000.
            RbtDa.F0_balance = 8145;
            RbtDa.L0_balance = 995.0 / 1000;
            RbtDa.Kspring_balance = 25800;


            RbtDa.Cog_x_lowerarm = 44.0 / 1000;
            RbtDa.Cog_z_lowerarm = 611.0 / 1000;
            RbtDa.Mass_lowerarm = 154.6;
            // Axis 2 is given a range from -42 to 85, a span of 127.
            RbtDa.Min_angle_ax2 = -42;
            RbtDa.Max_angle_ax2 = 85;
            RbtDa.Mass_upperarm = 267.47;

            RbtDa.k_centr = 0.892626400755548;
            RbtDa.k_acc = 0.722993775906819;

        }
    }
}
