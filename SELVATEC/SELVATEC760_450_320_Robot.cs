/*
 * Gives one robot model a fixed parameter set: the constructor writes a label into _rbInfo and
 * constants into fields of the inherited RbtDa object, so every instance carries identical data.
 * Code reading RbtDa after construction sees these values.
 */
using RobotCalcPZ;

namespace SELVATEC {
    public class SELVATEC760_450_320_Robot : RobotCalc {

        public SELVATEC760_450_320_Robot() {

            // The label repeats two values set below: 450 equals THW_max and 3.20 equals reach, so
            // editing either one leaves the label out of step.
            _rbInfo     = "SELVATEC760-450/3.20";

            RbtDa.Acc6             = 8.5;            
            
            RbtDa.J0_z             = 100;           
            RbtDa.J6_max           = 400;         
            RbtDa.Jmax_ax1         = 8000;
                                  
            RbtDa.reach            = 3.20;
            
            RbtDa.maxSpeed_ax1     = 85;
            RbtDa.maxSpeed_ax6     = 160;
            
            RbtDa.T6_acc           = 1750;
            RbtDa.T6_stat          = 1750;
            RbtDa.T1_stat          = 6500;
            RbtDa.T1_Estop         = 13300;
            RbtDa.T6_bend          = 3430;
                        
            RbtDa.Lvxl6            = 0.182;
            RbtDa.k_centr          = 0.58850;
            RbtDa.k_acc            = 0.618;            
            
            RbtDa.phi3              = 0;
            // T3_arm and Min_angle_ax2 are the only negative values assigned here; keep their
            // signs as written.
            RbtDa.T3_arm            = -1606.9;
            RbtDa.T3_max            = 4352.9;
            RbtDa.L3                = 1.35;
            RbtDa.Mass_upperarm     = 373.1;
            
            // Together these bound axis 2 to -42 through 85, a span of 127.
            RbtDa.Min_angle_ax2     = -42;   
            RbtDa.Max_angle_ax2     = 85;   

            RbtDa.T2_max            = 4878.9;              
        
            RbtDa.L_uarm            = 1.28;  
            RbtDa.Mass_lowerarm     = 239.38;
            RbtDa.Cog_x_lowerarm    = 0.03711;
            RbtDa.Cog_z_lowerarm    = 0.65551;            
            
            // These five balance constants form one group and are assigned together.
            RbtDa.F0_balance        = 15220.0; 
            RbtDa.Kspring_balance   = 47930.0;
            RbtDa.L0_balance        = 0.99856;
            RbtDa.Lx_balance        = 0.03966;
            RbtDa.Lz_balance        = 0.28223;
            
            // THW_min stays below THW_max, giving a range from 100 to 450.
            RbtDa.THW_max           = 450;
            RbtDa.THW_min           = 100;            
        }
    }
}
