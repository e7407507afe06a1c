/*
 * Plain property bag describing one motor series: an index, a series name and integer ratings such
 * as power, voltage, current, torque, inertia, resistance, inductance, pole pairs and angle. No
 * validation or scaling happens here.
 */
namespace ServoDriverRS232
{
    public  class MotorSeriesPr
    {
        //电机型号
        public int No {get; set;}
        public string MotorSeries { get; set; }
        public int Power { get; set; }
        public int Voltage { get; set; }
        public int MaxSpeedx1_2 { get; set; }

        public int Current { get; set; }
        public int Torque { get; set; }

        public int MaxTorque { get; set; }
        public int Inertia { get; set; }
        public int Bemf { get; set; }

        public int Resistance { get; set; }
        public int Inductance { get; set; }
        public int PolePairs { get; set; }
        //°
        public int Angle { get; set; }
        public int SetSpeed { get; set; }
    }
}
